/*
 * Drives the flow-chart editor form through its test helper and checks the block table by routine,
 * slot and field. Slots follow drop order, except that a free slot 0 goes to a start block, so
 * later steps address blocks by those numbers. Each test disposes its own form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SF21.Tests
{
    /// <summary>
    /// The Program collection shares the ProgramFolder fixture and keeps these tests from running
    /// alongside the other form tests that change static MyConst state.
    /// </summary>
    [Collection("Program")]
    public class FroCanvasTests
    {
        [Fact]
        public void A_dropped_palette_item_becomes_a_block_and_start_takes_slot_0()
        {
            using (Fro fro = new Fro())
            {
                // The timer dropped first still gets slot 1, since slot 0 is held for the start
                // dropped next.
                fro.Drop("6", 100, 200);
                fro.Drop("0", 100, 50);
                Assert.Equal("timer", fro.Info(0, 1, "Command_Name"));
                Assert.Equal("0,1,0,0,0,0", fro.Info(0, 1, "Para"));
                Assert.Equal(100, fro.Info(0, 1, "x"));
                Assert.Equal(200, fro.Info(0, 1, "y"));
                Assert.Equal("start", fro.Info(0, 0, "Command_Name"));
                Assert.Equal("0,0,0,0,0,0", fro.Info(0, 0, "Para"));
                Assert.Equal("1=0", fro.Get<List<string>>("Undo_List").Last());
                // a second start no longer fits slot 0
                fro.Drop("0", 300, 50);
                Assert.Equal("start", fro.Info(0, 2, "Command_Name"));
                // DropPanel gets one control per block, named from its slot; ordering by name
                // ignores the order of the controls.
                Assert.Equal(new[] { "Drop_Image0", "Drop_Image1", "Drop_Image2" },
                    fro.Get<Panel>("DropPanel").Controls.Cast<Control>().Select(c => c.Name).OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public void A_palette_item_dropped_on_a_block_replaces_its_command_and_resets_its_Para()
        {
            using (Fro fro = new Fro())
            {
                fro.Drop("0", 100, 0);
                fro.Drop("8", 100, 100);
                fro.Drop("7", 300, 200);
                // Block 1 becomes an if with a non-default Para, and its right-handle gesture
                // gives it a Next_No2 that the replacement must clear.
                fro.Put(0, 1, "if", "", "", "0,5,0,0,0,0");
                fro.Gesture(1, 110, 30, 150, 100);
                // Drag_No selects the palette item, and raising OnDragDrop on block 1's picture
                // imitates releasing that item on the block.
                fro.Set("Drag_No", "2");
                FroAccess.Raise(fro.Block(1), "OnDragDrop", new DragEventArgs(null, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("full_time", fro.Info(0, 1, "Command_Name"));
                Assert.Equal("0,255,255,255,4,0", fro.Info(0, 1, "Para"));
                Assert.Null(fro.Info(0, 1, "Next_No2"));
            }
        }

        [Fact]
        public void Editing_a_block_writes_its_Para_and_the_subroutine_title()
        {
            // SubTitle is static and outlives the form, so it is copied here and restored in
            // finally.
            string[] titles = (string[])MyConst.SubTitle.Clone();
            try
            {
                using (Fro fro = new Fro())
                {
                    fro.Drop("6", 100, 100);
                    fro.OpenEdit(1);
                    // TrackBar n fills Para field n+1 after the mode in field 0, so trackbar 0 at
                    // 5 gives 0,5,0,0,0,0.
                    fro.Find<TrackBar>("Para_TrackBar0").Value = 5;
                    FroAccess.Raise(fro.Find<Button>("OK_Button"), "OnClick", EventArgs.Empty);
                    Assert.Equal("0,5,0,0,0,0", fro.Info(0, 1, "Para"));
                    Assert.Null(fro.Find<Button>("OK_Button"));

                    fro.Drop("10", 300, 100);
                    fro.OpenEdit(2);
                    fro.Find<TrackBar>("Para_TrackBar0").Value = 2;
                    // With the trackbar at 2, the title typed here is stored at SubTitle[1].
                    fro.Find<TextBox>("Para_Edit2").Text = "点滅";
                    FroAccess.Raise(fro.Find<Button>("OK_Button"), "OnClick", EventArgs.Empty);
                    Assert.Equal("0,2,0,0,0,0", fro.Info(0, 2, "Para"));
                    Assert.Equal("点滅", MyConst.SubTitle[1]);
                }
            }
            finally
            {
                titles.CopyTo(MyConst.SubTitle, 0);
            }
        }

        [Fact]
        public void Changing_the_mode_rebuilds_the_parameters_that_OK_reads()
        {
            using (Fro fro = new Fro())
            {
                fro.Drop("2", 100, 100);
                fro.OpenEdit(1);
                Assert.NotNull(fro.Find<TrackBar>("Para_TrackBar3"));
                // fade-in has R, G and B but no time
                fro.Get<ComboBox>("Command_Kind_Combo").SelectedIndex = 1;
                // Changing the mode ran the handler that rebuilds the parameter controls, so OK
                // reads this new set.
                Assert.Null(fro.Find<TrackBar>("Para_TrackBar3"));
                fro.Find<TrackBar>("Para_TrackBar1").Value = 0;
                FroAccess.Raise(fro.Find<Button>("OK_Button"), "OnClick", EventArgs.Empty);
                Assert.Equal("1,255,0,255,0,0", fro.Info(0, 1, "Para"));

                // full_conti's colour comes from Color_Combo through Color_Panel
                fro.Drop("3", 300, 100);
                fro.OpenEdit(2);
                fro.Find<ComboBox>("Color_Combo").SelectedIndex = 4;
                FroAccess.Raise(fro.Find<Button>("OK_Button"), "OnClick", EventArgs.Empty);
                Assert.Equal("0,4,0,0,0,0", fro.Info(0, 2, "Para"));
            }
        }

        [Fact]
        public void Dragging_from_the_handles_links_blocks()
        {
            using (Fro fro = new Fro())
            {
                // Gesture takes the slot, the press point inside the block and the drag offset.
                // Start sits at (100,0), so moving its bottom handle 80 down releases over the if
                // at (100,100).
                fro.Drop("0", 100, 0);
                fro.Drop("8", 100, 100);
                fro.Drop("1", 100, 200);
                fro.Drop("7", 300, 200);
                // bottom handle of start onto the if block
                fro.Gesture(0, 60, 50, 0, 80);
                Assert.Equal("1", fro.Info(0, 0, "Next_No"));
                Assert.Equal("0", fro.Info(0, 1, "Before_No"));
                // bottom handle of the if onto end, right handle onto wait
                fro.Gesture(1, 60, 50, 0, 80);
                fro.Gesture(1, 110, 30, 200, 100);
                Assert.Equal("2", fro.Info(0, 1, "Next_No"));
                Assert.Equal("3", fro.Info(0, 1, "Next_No2"));
                Assert.Equal("1", fro.Info(0, 3, "Before_No"));
                // relinking start to wait takes start out of the if's Before_No
                fro.Gesture(0, 60, 50, 200, 180);
                // Before_No is a comma list: wait already held 1 from the if, so start's relink
                // appends 0, and the if's list is left empty.
                Assert.Equal("3", fro.Info(0, 0, "Next_No"));
                Assert.Equal("", fro.Info(0, 1, "Before_No"));
                Assert.Equal("1,0", fro.Info(0, 3, "Before_No"));
                // a link released inside its own block links nothing
                fro.Gesture(3, 60, 50, 0, -20);
                fro.Gesture(1, 110, 30, -20, 0);
                Assert.Null(fro.Info(0, 3, "Next_No"));
                Assert.Equal("3", fro.Info(0, 1, "Next_No2"));
                // a plain drag moves the block
                fro.Gesture(2, 60, 30, 40, 10);
                // The offset is added to the position: (100,200) plus (40,10).
                Assert.Equal(140, fro.Info(0, 2, "x"));
                Assert.Equal(210, fro.Info(0, 2, "y"));
            }
        }

        [Fact]
        public void Each_routine_shows_only_its_own_blocks()
        {
            using (Fro fro = new Fro())
            {
                ComboBox routines = fro.Get<ComboBox>("Routine_Combo");
                Panel drop = fro.Get<Panel>("DropPanel");
                fro.Drop("0", 100, 0);
                fro.Drop("6", 100, 100);
                // Each routine keeps its own blocks and slot numbers, so routine 2 shows nothing
                // until its own start takes slot 0.
                routines.SelectedIndex = 2;
                Assert.Empty(drop.Controls);
                fro.Drop("0", 100, 0);
                Assert.Equal("start", fro.Info(2, 0, "Command_Name"));
                Assert.Single(drop.Controls);
                routines.SelectedIndex = 0;
                Assert.Equal(2, drop.Controls.Count);
            }
        }
    }
}
