/*
 * Drives the library's borderless form parts and message box through their own buttons and mouse
 * handlers, then checks the answers, the layout and the window state. Answer opens a modal box and
 * uses a timer that runs inside the modal loop to find the box and click a button. Tests run one
 * at a time because WinForms windows are shown.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelroTor.Controls.DravonixBlueFormElements;
using MelroTor.Forms;
using Xunit;

// WinForms under Mono wants one window at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelroTor.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Control names of the box's three buttons; which of them are visible depends on the box
        /// type.
        /// </summary>
        private static readonly string[] BoxButtons = { "OkDravonixButton", "NoDravonixButton", "CancelDravonixButton" };

        /// <summary>
        /// Searches all nested controls; Single throws unless exactly one control has the name.
        /// </summary>
        private static Button Find(Control owner, string name) => (Button)owner.Controls.Find(name, true).Single();

        /// <summary>
        /// Shows a modal box, lets look see it once it is up, then clicks the named button.
        /// </summary>
        private static DialogResult Answer(MessageBoxButtons type, string buttonName, System.Action<Form> look = null)
        {
            // ShowDialog blocks in its own message loop, and a Forms timer ticks on that loop, so
            // the handler can reach the box while it is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<DravonixMessageBox>().FirstOrDefault();
                // The handler returns until the box is open and shown, then stops the timer so
                // that the click happens only once.
                if (box == null || !box.Visible) return;
                timer.Stop();
                look?.Invoke(box);
                Find(box, buttonName).PerformClick();
            };
            timer.Start();
            return DravonixMessageBox.ShowDialog("Сохранить изменения?", type);
        }

        [Theory]
        [InlineData(MessageBoxButtons.OK, new[] { "ОК" })]
        [InlineData(MessageBoxButtons.YesNo, new[] { "Да", "Нет" })]
        [InlineData(MessageBoxButtons.YesNoCancel, new[] { "Да", "Нет", "Отмена" })]
        public void Box_ShowsTheButtonsOfItsType_InsideIt(MessageBoxButtons type, string[] expected)
        {
            string[] shown = null;
            // The test expects the first button to answer Yes for every box type, the OK type
            // included.
            var answer = Answer(type, "OkDravonixButton", box =>
            {
                var buttons = BoxButtons.Select(x => Find(box, x)).Where(x => x.Visible).OrderBy(x => x.Left).ToArray();
                shown = buttons.Select(x => x.Text).ToArray();
                Assert.All(buttons, x => Assert.True(box.ClientRectangle.Contains(x.Bounds), x.Name + " " + x.Bounds));
                // Zip pairs each button with the one to its left, so no button may start before
                // its left neighbour ends.
                Assert.All(buttons.Skip(1).Zip(buttons, (right, left) => right.Left >= left.Right), Assert.True);
            });

            Assert.Equal(expected, shown);
            Assert.Equal(DialogResult.Yes, answer);
        }

        [Fact]
        public void Box_AnswersYesNoOrCancel_ByTheButtonPressed()
        {
            Assert.Equal(DialogResult.Yes, Answer(MessageBoxButtons.YesNoCancel, "OkDravonixButton"));
            Assert.Equal(DialogResult.No, Answer(MessageBoxButtons.YesNoCancel, "NoDravonixButton"));
            Assert.Equal(DialogResult.Cancel, Answer(MessageBoxButtons.YesNoCancel, "CancelDravonixButton"));
        }

        [Fact]
        public void Box_RefusesATypeItHasNoButtonsFor()
        {
            var ex = Assert.Throws<System.Exception>(() => DravonixMessageBox.ShowDialog("?", MessageBoxButtons.RetryCancel));
            Assert.Equal("Нельзя создать такой тип сообщения", ex.Message);
        }

        [Fact]
        public void TitleBar_MaximizesAndRestores_ThenClosesTheForm()
        {
            using (var form = new Form { FormBorderStyle = FormBorderStyle.None })
            {
                form.Controls.Add(new TopFormPanel());
                form.Show();
                // Mono reads the state of a shown window back from X, where it stays Normal;
                // without this mark it answers from the form's own state, as Windows does.
                typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(form, false);
                var maximize = Find(form, "maximizeDravonixButton");

                maximize.PerformClick();
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                // Maximizing is expected to cap the form at the working area of its screen.
                Assert.Equal(Screen.FromControl(form).WorkingArea.Size, form.MaximumSize);
                maximize.PerformClick();
                Assert.Equal(FormWindowState.Normal, form.WindowState);

                var closed = false;
                form.FormClosed += (s, e) => closed = true;
                Find(form, "closeDravonixButton").PerformClick();
                Assert.True(closed);
            }
        }

        [Fact]
        public void TitleBar_HeaderWidth_IsMeasuredInTheTitlesOwnFont()
        {
            using (var panel = new TopFormPanel { Text = "Пример MelroTor" })
            {
                var width = panel.HeaderWidth;
                // HeaderWidth is expected to stay the same after the panel's Font changes, since
                // the title is measured in a font of its own.
                panel.Font = new Font(panel.Font.FontFamily, 30F);

                Assert.Equal(width, panel.HeaderWidth);
            }
        }

        /// <summary>
        /// Opens the protected mouse handlers to the test. The cursor is moved between the press
        /// and the move, so the drag is read from the cursor's position.
        /// </summary>
        private class DraggedBottomEdge : BottomEdgePanel
        {
            public void Drag(int dy)
            {
                Cursor.Position = new Point(300, 300);
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Cursor.Position = new Point(300, 300 + dy);
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            }
        }

        [Fact]
        public void BottomEdge_MakesASmallFormTaller_ButStopsShrinkingAt400()
        {
            using (var form = new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(500, 300) })
            {
                var edge = new DraggedBottomEdge();
                form.Controls.Add(edge);
                form.Show();

                // A drag of 50 from a height of 300 gives 350.
                edge.Drag(50);
                Assert.Equal(350, form.Height);
                // A drag of -20 would give 330. The test expects the height to stay at 350, since
                // the form is already below 400.
                edge.Drag(-20);
                Assert.Equal(350, form.Height);
            }
        }
    }
}
