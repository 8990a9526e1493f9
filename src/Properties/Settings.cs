namespace RFID_Utility.Properties {

    internal sealed partial class Settings {

        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        // Mono saves a setting that still holds its default as an empty value (an untouched colour
        // came back empty after a restart); each setting is given its own value before the save.
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty Property in this.Properties)
                this[Property.Name] = this[Property.Name];
        }
    }
}
