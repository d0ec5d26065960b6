/*
 * Defines button colour state shared through static fields: a 128-entry table of named flags with
 * colours and one colour driven by a flag.
 */
using System.Drawing;

namespace ElteMex
{
    public struct btn_color
    {
        public bool btnChgColor;
        public Color btnColor;
        public btn_color( bool _btnChgColor, Color _btnColor )
        { btnChgColor = _btnChgColor;
            btnColor = _btnColor;
            // The colour comes only from the flag: OrangeRed when true, Gray otherwise.
            if (_btnChgColor == true)
            { btnColor = Color.OrangeRed; }
            else { btnColor = Color.Gray; }
        }
    }
    public struct FlagPColor
    {
        public string btnName;
        public bool btnState;
        public Color btnColor;
       
        public FlagPColor(string _btnName, bool _btnState, Color _btnColor)
        { _btnColor = Color.Gray; 
            btnName = _btnName; btnState = _btnState; btnColor = _btnColor; }
    }
    class btnControls
    {
        public static FlagPColor[] btnMassive = new FlagPColor[128];
        /// <summary>
        /// new btn_color() skips the custom constructor, so this starts with the flag false and a
        /// default colour.
        /// </summary>
        public static btn_color btn_Color = new btn_color();
        public btnControls() 
        { 
        }

    }
}
