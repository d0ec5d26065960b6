namespace ElteMex.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        public Settings() {
        }
        
        public override void Save() {
            // Mono saves a setting still at its default value as an empty <value/> (read back as "" / Color.Empty): give each its value explicitly first
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) value.PropertyValue = value.PropertyValue;
            base.Save();
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {

        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {

        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color MyColor_CH_A {
            get {
                return ((global::System.Drawing.Color)(this["MyColor_CH_A"]));
            }
            set {
                this["MyColor_CH_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cyan")]
        public global::System.Drawing.Color MyColor_CH_B {
            get {
                return ((global::System.Drawing.Color)(this["MyColor_CH_B"]));
            }
            set {
                this["MyColor_CH_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color MyColor_Grid {
            get {
                return ((global::System.Drawing.Color)(this["MyColor_Grid"]));
            }
            set {
                this["MyColor_Grid"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color MyColor_Background {
            get {
                return ((global::System.Drawing.Color)(this["MyColor_Background"]));
            }
            set {
                this["MyColor_Background"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color Color_CH_A {
            get {
                return ((global::System.Drawing.Color)(this["Color_CH_A"]));
            }
            set {
                this["Color_CH_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Cyan")]
        public global::System.Drawing.Color Color_CH_B {
            get {
                return ((global::System.Drawing.Color)(this["Color_CH_B"]));
            }
            set {
                this["Color_CH_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color Color_Grid {
            get {
                return ((global::System.Drawing.Color)(this["Color_Grid"]));
            }
            set {
                this["Color_Grid"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Color_Background {
            get {
                return ((global::System.Drawing.Color)(this["Color_Background"]));
            }
            set {
                this["Color_Background"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font My_Display_Info_Font {
            get {
                return ((global::System.Drawing.Font)(this["My_Display_Info_Font"]));
            }
            set {
                this["My_Display_Info_Font"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 8.25pt")]
        public global::System.Drawing.Font Display_Info_Font {
            get {
                return ((global::System.Drawing.Font)(this["Display_Info_Font"]));
            }
            set {
                this["Display_Info_Font"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4 ms/div")]
        public string My_Time_Div_A {
            get {
                return ((string)(this["My_Time_Div_A"]));
            }
            set {
                this["My_Time_Div_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4 ms/div")]
        public string My_Time_Div_B {
            get {
                return ((string)(this["My_Time_Div_B"]));
            }
            set {
                this["My_Time_Div_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4 ms/div")]
        public string Time_Div_A {
            get {
                return ((string)(this["Time_Div_A"]));
            }
            set {
                this["Time_Div_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4 ms/div")]
        public string Time_Div_B {
            get {
                return ((string)(this["Time_Div_B"]));
            }
            set {
                this["Time_Div_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public byte My_Thickness_A {
            get {
                return ((byte)(this["My_Thickness_A"]));
            }
            set {
                this["My_Thickness_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public byte My_Thickness_B {
            get {
                return ((byte)(this["My_Thickness_B"]));
            }
            set {
                this["My_Thickness_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public byte Thickness_A {
            get {
                return ((byte)(this["Thickness_A"]));
            }
            set {
                this["Thickness_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public byte Thickness_B {
            get {
                return ((byte)(this["Thickness_B"]));
            }
            set {
                this["Thickness_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public byte My_Sync_A {
            get {
                return ((byte)(this["My_Sync_A"]));
            }
            set {
                this["My_Sync_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public byte My_Sync_B {
            get {
                return ((byte)(this["My_Sync_B"]));
            }
            set {
                this["My_Sync_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public byte Sync_A {
            get {
                return ((byte)(this["Sync_A"]));
            }
            set {
                this["Sync_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public byte Sync_B {
            get {
                return ((byte)(this["Sync_B"]));
            }
            set {
                this["Sync_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float My_ScalingAX {
            get {
                return ((float)(this["My_ScalingAX"]));
            }
            set {
                this["My_ScalingAX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float My_ScalingBX {
            get {
                return ((float)(this["My_ScalingBX"]));
            }
            set {
                this["My_ScalingBX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float My_ScalingAY {
            get {
                return ((float)(this["My_ScalingAY"]));
            }
            set {
                this["My_ScalingAY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float My_ScalingBY {
            get {
                return ((float)(this["My_ScalingBY"]));
            }
            set {
                this["My_ScalingBY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ScalingAX {
            get {
                return ((float)(this["ScalingAX"]));
            }
            set {
                this["ScalingAX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ScalingBX {
            get {
                return ((float)(this["ScalingBX"]));
            }
            set {
                this["ScalingBX"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ScalingAY {
            get {
                return ((float)(this["ScalingAY"]));
            }
            set {
                this["ScalingAY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float ScalingBY {
            get {
                return ((float)(this["ScalingBY"]));
            }
            set {
                this["ScalingBY"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400 mV/Div")]
        public string DIV_C_A {
            get {
                return ((string)(this["DIV_C_A"]));
            }
            set {
                this["DIV_C_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400 mV/Div")]
        public string DIV_C_B {
            get {
                return ((string)(this["DIV_C_B"]));
            }
            set {
                this["DIV_C_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public string DIV_C_0 {
            get {
                return ((string)(this["DIV_C_0"]));
            }
            set {
                this["DIV_C_0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public string DIV_C_1 {
            get {
                return ((string)(this["DIV_C_1"]));
            }
            set {
                this["DIV_C_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public string DIV_C_2 {
            get {
                return ((string)(this["DIV_C_2"]));
            }
            set {
                this["DIV_C_2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.00")]
        public string DIV_C_3 {
            get {
                return ((string)(this["DIV_C_3"]));
            }
            set {
                this["DIV_C_3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4.00")]
        public string DIV_C_4 {
            get {
                return ((string)(this["DIV_C_4"]));
            }
            set {
                this["DIV_C_4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10.00")]
        public string DIV_C_5 {
            get {
                return ((string)(this["DIV_C_5"]));
            }
            set {
                this["DIV_C_5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20.00")]
        public string DIV_C_6 {
            get {
                return ((string)(this["DIV_C_6"]));
            }
            set {
                this["DIV_C_6"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40.00")]
        public string DIV_C_7 {
            get {
                return ((string)(this["DIV_C_7"]));
            }
            set {
                this["DIV_C_7"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50.00")]
        public string DIV_C_8 {
            get {
                return ((string)(this["DIV_C_8"]));
            }
            set {
                this["DIV_C_8"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100.00")]
        public string DIV_C_9 {
            get {
                return ((string)(this["DIV_C_9"]));
            }
            set {
                this["DIV_C_9"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public byte DIV_ADRESS {
            get {
                return ((byte)(this["DIV_ADRESS"]));
            }
            set {
                this["DIV_ADRESS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("96")]
        public byte DAC_ADRESS {
            get {
                return ((byte)(this["DAC_ADRESS"]));
            }
            set {
                this["DAC_ADRESS"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2048")]
        public int DAC_DATA_A {
            get {
                return ((int)(this["DAC_DATA_A"]));
            }
            set {
                this["DAC_DATA_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2048")]
        public int DAC_DATA_B {
            get {
                return ((int)(this["DAC_DATA_B"]));
            }
            set {
                this["DAC_DATA_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public byte PWM_A {
            get {
                return ((byte)(this["PWM_A"]));
            }
            set {
                this["PWM_A"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("128")]
        public byte PWM_B {
            get {
                return ((byte)(this["PWM_B"]));
            }
            set {
                this["PWM_B"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PWM_A_tmp {
            get {
                return ((int)(this["PWM_A_tmp"]));
            }
            set {
                this["PWM_A_tmp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PWM_B_tmp {
            get {
                return ((int)(this["PWM_B_tmp"]));
            }
            set {
                this["PWM_B_tmp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public byte OFFSET {
            get {
                return ((byte)(this["OFFSET"]));
            }
            set {
                this["OFFSET"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OFFSET_CORRECT {
            get {
                return ((bool)(this["OFFSET_CORRECT"]));
            }
            set {
                this["OFFSET_CORRECT"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float Grid_Defoult_width {
            get {
                return ((float)(this["Grid_Defoult_width"]));
            }
            set {
                this["Grid_Defoult_width"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float waveforms_width {
            get {
                return ((float)(this["waveforms_width"]));
            }
            set {
                this["waveforms_width"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Cursor_heigth {
            get {
                return ((bool)(this["Cursor_heigth"]));
            }
            set {
                this["Cursor_heigth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Interlive_warning {
            get {
                return ((bool)(this["Interlive_warning"]));
            }
            set {
                this["Interlive_warning"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool auto_measure_enable {
            get {
                return ((bool)(this["auto_measure_enable"]));
            }
            set {
                this["auto_measure_enable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NONE")]
        public string AM_sourse {
            get {
                return ((string)(this["AM_sourse"]));
            }
            set {
                this["AM_sourse"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("V2.2(LTC1380)")]
        public string VersionAnalog {
            get {
                return ((string)(this["VersionAnalog"]));
            }
            set {
                this["VersionAnalog"] = value;
            }
        }
    }
}
