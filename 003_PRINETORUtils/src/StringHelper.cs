#region "Imports"

using System;
using System.Windows.Forms;

#endregion

namespace PRINETOR.Utils
{
    /// <summary>
    /// A helper with useful string and character methods.
    /// </summary>
    public static class StringHelper
    {
        #region Methods

        /// <summary>
        /// Returns the ascii character a key code stands for, or '\0' where the key stands for none.
        /// </summary>
        public static char GetAsciiCharacter(Keys key)
        {
            Keys keyCode = key & Keys.KeyCode;
            if ((keyCode >= Keys.A && keyCode <= Keys.Z) || (keyCode >= Keys.D0 && keyCode <= Keys.D9) || keyCode == Keys.Space)
            {
                return (char)keyCode;
            }
            if (keyCode >= Keys.NumPad0 && keyCode <= Keys.NumPad9)
            {
                return (char)('0' + (keyCode - Keys.NumPad0));
            }
            switch (keyCode)
            {
                case Keys.Add:
                case Keys.Oemplus:
                    return '+';
                case Keys.Subtract:
                case Keys.OemMinus:
                    return '-';
                case Keys.Multiply:
                    return '*';
                case Keys.Divide:
                    return '/';
                case Keys.Decimal:
                case Keys.OemPeriod:
                    return '.';
                case Keys.Oemcomma:
                    return ',';
                default:
                    return '\0';
            }
        }

        #endregion
    }
}
