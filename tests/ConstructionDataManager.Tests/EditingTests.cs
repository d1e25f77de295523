using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ConstructionDataManager.Tests
{
    /// <summary>Editing the point list: insert buttons, inline editors, Tab, clipboard, point limit.</summary>
    public class EditingTests
    {
        private static Form Editor(EditableListView list)
        {
            return (Form)Ui.Field(list, "inlineEditControl");
        }

        private static void Type(EditableListView list, string text)
        {
            Ui.Find<TextBox>(Editor(list)).Text = text;
        }

        private static void Tab(EditableListView list, bool forward = true)
        {
            Ui.Call(Editor(list), "ProcessTabKey", forward);
        }

        /// <summary>Opens the editor on a cell, as a double-click there would choose it.</summary>
        private static void EditCell(EditableListView list, int row, int column)
        {
            Ui.SetField(list, "currListViewItemIndex", row);
            Ui.SetField(list, "currListViewSubItemIndex", column);
            Ui.SetField(list, "currListViewItem", ((ListView)Ui.Field(list, "listView")).Items[row]);
            Ui.Call(list, "StartEdit", true);
        }

        private static PointData Point(MainForm form, int index)
        {
            return (PointData)App.List(form).GetAllPointData()[index];
        }

        [Fact]
        public void AppendOpensTheIdEditorWithTheNextIdAndTabMovesThroughTheDistanceCells()
        {
            MainForm form = App.Start();
            EditableListView list = App.List(form);
            Ui.ClickButton(list, "Insert point at the end");
            Assert.Equal("1", Point(form, 0).PointID);
            Type(list, " a009 ");
            Tab(list);
            Assert.Equal("A009", Point(form, 0).PointID);
            Assert.IsType<InlineEditDistanceForm>(Editor(list));
            Type(list, "1000,5");
            Tab(list);
            Type(list, "2000.25");
            Tab(list);
            Type(list, "abc");
            Tab(list);
            Assert.True(Point(form, 0).Height.IsNull);
            Type(list, "");
            Tab(list);
            Type(list, "kerb");
            Ui.ClickButton(Editor(list), "OK");

            Ui.ClickButton(list, "Insert point at the end");
            Ui.ClickButton(Editor(list), "Cancel");
            form.Dispose();

            Assert.Equal(1000.5, Point(form, 0).East.ToMetre(), 3);
            Assert.Equal(2000.25, Point(form, 0).North.ToMetre(), 3);
            Assert.Equal("KERB", Point(form, 0).Descriptor);
            Assert.Equal("A010", Point(form, 1).PointID);
        }

        [Fact]
        public void ATakenIdIsRefusedAndTheEditorReopens()
        {
            MainForm form = App.Start();
            EditableListView list = App.List(form);
            Ui.ClickButton(list, "Insert point at the end");
            Ui.ClickButton(Editor(list), "OK");
            Ui.ClickButton(list, "Insert point at the end");
            Type(list, "1");
            Form refused = Editor(list);
            Ui.Run(() => Ui.ClickButton(refused, "OK"));
            Assert.Equal(new[] { "PointID is not unique." }, Ui.Messages);
            Assert.Equal("2", Point(form, 1).PointID);
            Assert.True(refused.IsDisposed);
            Assert.IsType<InlineEditString16>(Editor(list));

            // the refused row keeps its own ID taken
            Ui.ClickButton(Editor(list), "Cancel");
            EditCell(list, 0, 0);
            Type(list, "2");
            Ui.Run(() => Ui.ClickButton(Editor(list), "OK"));
            form.Dispose();
            Assert.Equal(new[] { "PointID is not unique." }, Ui.Messages);
            Assert.Equal("1", Point(form, 0).PointID);
        }

        [Fact]
        public void FeetInchSixteenthsAreEditedInTheirOwnEditor()
        {
            MainForm form = App.Start();
            EditableListView list = App.List(form);
            Unit(list, DisplayUnit.USFeetInch16);
            Ui.ClickButton(list, "Insert point at the end");
            Tab(list);
            Form editor = Editor(list);
            Assert.IsType<InlineEditFeetInch16Form>(editor);
            TextBox[] boxes = editor.Controls.OfType<TextBox>().OrderBy(b => b.Left).ToArray();
            boxes[0].Text = "3";
            boxes[1].Text = "4";
            boxes[2].Text = "8";
            Ui.ClickButton(editor, "OK");
            form.Dispose();
            Assert.Equal(3 + 4.5 / 12, Point(form, 0).East.ToUSFeet(), 6);
        }

        private static void Unit(EditableListView list, DisplayUnit unit)
        {
            Settings.General settings = (Settings.General)list.GeneralSettings.Clone();
            settings.DisplayUnit = unit;
            list.GeneralSettings = settings;
        }

        private static string CoordinateCell(EditableListView list)
        {
            return ((ListView)Ui.Field(list, "listView")).Items[0].SubItems[1].Text;
        }

        [Fact]
        public void NegativeLengthsUnderAFootKeepTheirSignInFeetAndInches()
        {
            // East and North of -0.3045 m are 0.999 US ft, which rounds up to a whole foot
            MainForm form = App.StartWith("*11....+0000000000000P01 81..46-0000000000003045 82..46-0000000000003045 ");
            EditableListView list = App.List(form);
            Unit(list, DisplayUnit.USFeetInch16);
            EditCell(list, 0, 1);
            string feetBox = ((TextBox)Ui.Field(Editor(list), "tbFeet")).Text;
            Ui.ClickButton(Editor(list), "Cancel");
            Unit(list, DisplayUnit.USInch16);
            string inches = CoordinateCell(list);

            EditCell(list, 0, 1);
            ((TextBox)Ui.Field(Editor(list), "tbInch")).Text = "-6";
            ((TextBox)Ui.Field(Editor(list), "tbInch16")).Text = "0";
            Ui.ClickButton(Editor(list), "OK");
            form.Dispose();

            Assert.Equal("-1", feetBox);
            Assert.Equal("-12•0", inches);
            Assert.Equal("-6•0", CoordinateCell(list));
        }

        [Fact]
        public void TwentyPointsAreTheLimitOnEveryWayToAddOne()
        {
            MainForm form = App.StartWith(Enumerable.Range(1, 25)
                .Select(i => string.Format("*11....+{0:0000000000000000} 81..40+0000000000001000 82..40+0000000000002000 ", i)).ToArray());
            EditableListView list = App.List(form);
            Assert.Equal(20, list.ItemsCount);

            Ui.ClickButton(list, "Insert point at the end");
            Assert.Equal(20, list.ItemsCount);

            EditCell(list, 19, 4); // the last row's descriptor
            Tab(list);
            Assert.Equal(20, list.ItemsCount);

            Clipboard.SetText("X1\t1\t2\r\n");
            Ui.Menu(form, "menuEdit_Paste_Click");
            form.Dispose();
            Assert.Equal(20, list.ItemsCount);
        }

        [Fact]
        public void CopyPasteAppendsTheRowsWithTheirIdsClearedAndCutDeletesThem()
        {
            MainForm form = App.StartWith(PointFileTests.Gsi16.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            EditableListView list = App.List(form);
            Ui.Menu(form, "menuEdit_SelectAll_Click");
            Ui.Menu(form, "menuEdit_Copy_Click");
            Ui.Run(() => Ui.Menu(form, "menuEdit_Paste_Click"));
            Assert.Equal(new[] { "Duplicate PointID's detected. All duplicates set to empty." }, Ui.Messages);
            Assert.Equal(new[] { "P01", "P02", "", "" }, PointFileTests.Ids(form));
            Assert.Equal("KERB", Point(form, 2).Descriptor);

            list.DeselectAll();
            ((ListView)Ui.Field(list, "listView")).Items[0].Selected = true;
            Ui.Menu(form, "menuEdit_Cut_Click");
            Assert.Equal(new[] { "P02", "", "" }, PointFileTests.Ids(form));
            Assert.Contains("P01", Clipboard.GetText());
            form.Dispose();
        }

        [Fact]
        public void TheEditMenuEnablesPasteOnlyForTextOnTheClipboard()
        {
            MainForm form = App.StartWith(PointFileTests.Gsi16.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            MenuItem paste = (MenuItem)Ui.Field(form, "menuEdit_Paste");
            Clipboard.Clear();
            Ui.Menu(form, "menuEdit_Popup");
            Assert.False(paste.Enabled);

            Ui.Menu(form, "menuEdit_SelectAll_Click");
            Ui.Menu(form, "menuEdit_Copy_Click");
            Ui.Menu(form, "menuEdit_Popup");
            form.Dispose();
            Assert.True(paste.Enabled);
        }

        [Fact]
        public void DroppedTextIsAppendedAndDropsAreRefusedAtTheLimit()
        {
            MainForm form = App.Start();
            EditableListView list = App.List(form);
            DataObject rows = new DataObject(DataFormats.UnicodeText, "D1\t1\t2\r\nD2\t3\t4\r\n");
            DragEventArgs drag = new DragEventArgs(rows, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Ui.Call(list, "EditableListView_DragEnter", list, drag);
            Assert.Equal(DragDropEffects.Copy, drag.Effect);
            Ui.Call(list, "EditableListView_DragDrop", list, drag);
            Assert.Equal(new[] { "D1", "D2" }, PointFileTests.Ids(form));

            list.MaxPoints = 2;
            Ui.Call(list, "EditableListView_DragEnter", list, drag);
            form.Dispose();
            Assert.Equal(DragDropEffects.None, drag.Effect);
        }
    }
}
