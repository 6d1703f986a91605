// Stand-in for the commercial imaging library ImageKit, which no package registry serves.
// SF21 names its namespaces in using lines but calls none of its members, so the namespaces
// alone are declared here.
namespace Newtone.ImageKit.Win.ImageKit.Converter { }
namespace ImageKit { }
