/*
 * Holds button colour state. btn_color chooses OrangeRed or Gray from its flag, whatever colour is
 * passed in. btnControls keeps one shared btn_color and a static table of 128 FlagPColor entries.
 */
using System.Drawing;

namespace ElteMex
    {
    public struct btn_color
        {
        public bool btnChgColor;
        public Color btnColor;

        public btn_color(bool _btnChgColor, Color _btnColor)
            {
            this.btnChgColor = _btnChgColor;
            this.btnColor = _btnColor;
            if (_btnChgColor == true) this.btnColor = Color.OrangeRed;
            else this.btnColor = Color.Gray;
            }
        }

    public struct FlagPColor
        {
        public string btnName;
        public bool btnState;
        public Color btnColor;

        public FlagPColor(string _btnName, bool _btnState, Color _btnColor)
            {
            // The colour argument is overwritten before it is stored, so each FlagPColor built
            // here starts Gray.
            _btnColor = Color.Gray;
            this.btnName = _btnName;
            this.btnState = _btnState;
            this.btnColor = _btnColor;

            }
        }

    class btnControls
        {
        public static FlagPColor[] btnMassive = new FlagPColor[128];
        public static btn_color btn_Color = new btn_color();
        }
    }
