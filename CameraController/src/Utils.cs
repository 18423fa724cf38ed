/*
 * Widens a combo box's drop-down list so its longest item text fits, measuring each item with the
 * control's own graphics and font.
 */
using System.Windows.Forms;

namespace CameraController
{
    class Utils
    {
        /// <summary>
        /// 콤보박스 문자열 넘칠 때
        /// </summary>
        public static void SetDropDownWidth(ComboBox myCombo)
        {
            int maxWidth = 0;
            using var graphics = myCombo.CreateGraphics();

            foreach (var obj in myCombo.Items)
            {
                var newWidth = (int)graphics.MeasureString(obj.ToString(), myCombo.Font).Width;
                if (maxWidth < newWidth)
                    maxWidth = newWidth;
            }

            // The list never gets narrower than the box: a 120-pixel box with a 180-pixel longest
            // item gives 180, while a 90-pixel longest item keeps 120.
            myCombo.DropDownWidth = myCombo.Width;
            if (myCombo.DropDownWidth < maxWidth)
                myCombo.DropDownWidth = maxWidth;
        }
    }
}
