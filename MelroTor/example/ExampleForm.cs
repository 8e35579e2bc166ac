/*
 * Shows a borderless 600 by 400 window put together from the library's title panel, edge panels,
 * menu renderer, button and message boxes, and Main runs it. The constructor sets up the form,
 * then adds the controls in the order the docking depends on. Clicking the button asks a yes, no
 * or cancel question and shows the answer in a second box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelroTor.Controls;
using MelroTor.Controls.DravonixBlueFormElements;
using MelroTor.Forms;

namespace MelroTorExample
{
    /// <summary>
    /// Окно без рамки в оформлении библиотеки: заголовок, края, меню и кнопка с вопросом.
    /// </summary>
    public class ExampleForm : Form
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on its UI thread, which modal dialogs
        /// among other things rely on.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }

        public ExampleForm()
        {
            // The form draws no system frame or caption; the edge panels and TopFormPanel added
            // below stand in for them.
            FormBorderStyle = FormBorderStyle.None;
            Size = new Size(600, 400);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;

            var menu = new MenuStrip { Renderer = new DravonixRenderer() };
            var fileMenu = new ToolStripMenuItem("Файл");
            fileMenu.DropDownItems.Add("Выход", null, (s, e) => Close());
            menu.Items.Add(fileMenu);
            MainMenuStrip = menu;

            var askButton = new DravonixButton
            {
                Text = "Спросить",
                Border = true,
                BackColor = Color.FromArgb(0, 155, 188),
                InActiveForeColor = Color.White,
                ActiveForeColor = Color.Black,
                Location = new Point(230, 180),
                Size = new Size(140, 40)
            };
            askButton.Click += AskButton_Click;

            // Первым пристыковывается добавленный последним: заголовок и нижний край идут
            // во всю ширину, меню встаёт под заголовком между боковыми краями.
            Controls.Add(askButton);
            Controls.Add(menu);
            Controls.Add(new LeftEdgePanel());
            Controls.Add(new RightEdgePanel());
            Controls.Add(new BottomEdgePanel());
            Controls.Add(new TopFormPanel { Text = "Пример MelroTor" });
        }

        private void AskButton_Click(object sender, EventArgs e)
        {
            var answer = DravonixMessageBox.ShowDialog("Сохранить изменения?", MessageBoxButtons.YesNoCancel, this);
            // The DialogResult is turned into its name for the text, such as Yes or Cancel.
            new ScrollableMessageBox("Ответ", "Выбрано: " + answer).ShowDialog(this);
        }
    }
}
