/*
 * Two static helpers that give the designers' controls a shared look. SetupButton makes a flat,
 * borderless button with a stretched background image, a hand cursor and white 11.25 pt Arial
 * text. SetupLabel makes an auto-sized label with white 11.25 pt Arial text. A caller that needs
 * something different, such as a larger font, sets it after the call, or these assignments
 * overwrite it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CameraController
{
    /// <summary>
    /// The flat image buttons and white labels that the Group, User and Update designers lay out.
    /// </summary>
    static class DesignerLayout
    {
        /// <summary>
        /// style changes only the font's style; every button keeps the 11.25 pt size.
        /// </summary>
        public static void SetupButton(Button button, string name, string text, Image background, Point location, Size size, int tabIndex, FontStyle style = FontStyle.Regular)
        {
            button.BackgroundImage = background;
            button.BackgroundImageLayout = ImageLayout.Stretch;
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Arial", 11.25F, style);
            button.ForeColor = Color.White;
            button.Location = location;
            button.Name = name;
            button.Size = size;
            button.TabIndex = tabIndex;
            button.Text = text;
            // tabIndex sets the button's place in the form's tab order.
            button.UseVisualStyleBackColor = true;
        }

        public static void SetupLabel(Label label, string name, string text, Point location)
        {
            label.AutoSize = true;
            label.Font = new Font("Arial", 11.25F);
            label.ForeColor = Color.White;
            label.Location = location;
            label.Name = name;
            label.Text = text;
        }
    }
}
