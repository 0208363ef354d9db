namespace DeviceManagerAdmin.Ressources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Localization_fr_FR {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localization_fr_FR() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DeviceManagerAdmin.Ressources.Localization_fr-FR", typeof(Localization_fr_FR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à X.
        /// </summary>
        internal static string BLE_AXIS_X {
            get {
                return ResourceManager.GetString("BLE_AXIS_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Y.
        /// </summary>
        internal static string BLE_AXIS_Y {
            get {
                return ResourceManager.GetString("BLE_AXIS_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Z.
        /// </summary>
        internal static string BLE_AXIS_Z {
            get {
                return ResourceManager.GetString("BLE_AXIS_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bluetooth.
        /// </summary>
        internal static string BRAND_BLUETOOTH {
            get {
                return ResourceManager.GetString("BRAND_BLUETOOTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Eddystone.
        /// </summary>
        internal static string BRAND_EDDYSTONE {
            get {
                return ResourceManager.GetString("BRAND_EDDYSTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à iBeacon.
        /// </summary>
        internal static string BRAND_IBEACON {
            get {
                return ResourceManager.GetString("BRAND_IBEACON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lora.
        /// </summary>
        internal static string BRAND_LORA {
            get {
                return ResourceManager.GetString("BRAND_LORA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Network.
        /// </summary>
        internal static string BRAND_NETWORK {
            get {
                return ResourceManager.GetString("BRAND_NETWORK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quuppa.
        /// </summary>
        internal static string BRAND_QUUPPA {
            get {
                return ResourceManager.GetString("BRAND_QUUPPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sensor.
        /// </summary>
        internal static string BRAND_SENSOR {
            get {
                return ResourceManager.GetString("BRAND_SENSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Wirepas.
        /// </summary>
        internal static string BRAND_WIREPAS {
            get {
                return ResourceManager.GetString("BRAND_WIREPAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Advanced.
        /// </summary>
        internal static string BTN_ADVANCED {
            get {
                return ResourceManager.GetString("BTN_ADVANCED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connect.
        /// </summary>
        internal static string BTN_CONNECT {
            get {
                return ResourceManager.GetString("BTN_CONNECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Datalogger.
        /// </summary>
        internal static string BTN_DATALOGGER {
            get {
                return ResourceManager.GetString("BTN_DATALOGGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à More actions.
        /// </summary>
        internal static string BTN_MORE_ACTIONS {
            get {
                return ResourceManager.GetString("BTN_MORE_ACTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficient A.
        /// </summary>
        internal static string CALIB_COEFF_A {
            get {
                return ResourceManager.GetString("CALIB_COEFF_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficient B.
        /// </summary>
        internal static string CALIB_COEFF_B {
            get {
                return ResourceManager.GetString("CALIB_COEFF_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficient C.
        /// </summary>
        internal static string CALIB_COEFF_C {
            get {
                return ResourceManager.GetString("CALIB_COEFF_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration date.
        /// </summary>
        internal static string CALIB_DATE {
            get {
                return ResourceManager.GetString("CALIB_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration index.
        /// </summary>
        internal static string CALIB_INDEX {
            get {
                return ResourceManager.GetString("CALIB_INDEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Measure value.
        /// </summary>
        internal static string CALIB_MEASURE {
            get {
                return ResourceManager.GetString("CALIB_MEASURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Target value.
        /// </summary>
        internal static string CALIB_TARGET {
            get {
                return ResourceManager.GetString("CALIB_TARGET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actual calibration values.
        /// </summary>
        internal static string CALIB_VALUES {
            get {
                return ResourceManager.GetString("CALIB_VALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3D acceleration (axis X).
        /// </summary>
        internal static string CF_ACC_X {
            get {
                return ResourceManager.GetString("CF_ACC_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3D acceleration (axis Y).
        /// </summary>
        internal static string CF_ACC_Y {
            get {
                return ResourceManager.GetString("CF_ACC_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3D acceleration (axis Z).
        /// </summary>
        internal static string CF_ACC_Z {
            get {
                return ResourceManager.GetString("CF_ACC_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Data.
        /// </summary>
        internal static string CF_ADV_BLOC_DATA {
            get {
                return ResourceManager.GetString("CF_ADV_BLOC_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type (Size, Content).
        /// </summary>
        internal static string CF_ADV_BLOC_TYPE {
            get {
                return ResourceManager.GetString("CF_ADV_BLOC_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Controller (Central, ...).
        /// </summary>
        internal static string CF_ADV_FLAG_CONTROLLER {
            get {
                return ResourceManager.GetString("CF_ADV_FLAG_CONTROLLER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Discoverable (limited, ...).
        /// </summary>
        internal static string CF_ADV_FLAG_DISCO {
            get {
                return ResourceManager.GetString("CF_ADV_FLAG_DISCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Host (Peripheral, ...).
        /// </summary>
        internal static string CF_ADV_FLAG_HOST {
            get {
                return ResourceManager.GetString("CF_ADV_FLAG_HOST", resourceCulture);
            }
        }
        
        /// <small>
        ///   Recherche une chaîne localisée semblable à Can use fast advertising to broadcast data to many devices quickly and will be deactivated after timeout (30s).
        /// </small>
        internal static string CF_ADV_FLAG_LIMITED {
            get {
                return ResourceManager.GetString("CF_ADV_FLAG_LIMITED", resourceCulture);
            }
        }
        
        /// <small>
        ///   Recherche une chaîne localisée semblable à Do not use supported classic Bluetooth transport (BR/EDR).
        /// </small>
        internal static string CF_ADV_FLAG_NO_BR {
            get {
                return ResourceManager.GetString("CF_ADV_FLAG_NO_BR", resourceCulture);
            }
        }
        
        /// <small>
        ///   Recherche une chaîne localisée semblable à Can be used for general discovery of Bluetooth products and detect BLE device (include host and controller).
        /// </small>
        internal static string CF_ADV_FLAG_STAND {
            get {
                return ResourceManager.GetString("CF_ADV_FLAG_STAND", resourceCulture);
            }
        }
        
        internal static string CF_ADV_FLAG_STAND_LIMITECF_ADV_FLAG_STAND_LIMITED {
            get {
                return ResourceManager.GetString("CF_ADV_FLAG_STAND_LIMITECF_ADV_FLAG_STAND_LIMITED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flags.
        /// </summary>
        internal static string CF_ADV_FLAGS {
            get {
                return ResourceManager.GetString("CF_ADV_FLAGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Discovery.
        /// </summary>
        internal static string CF_ADV_PRESENCE {
            get {
                return ResourceManager.GetString("CF_ADV_PRESENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à All.
        /// </summary>
        internal static string CF_ADV_TYPE_ALL {
            get {
                return ResourceManager.GetString("CF_ADV_TYPE_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Empty.
        /// </summary>
        internal static string CF_ADV_TYPE_EMPTY {
            get {
                return ResourceManager.GetString("CF_ADV_TYPE_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Not connectable.
        /// </summary>
        internal static string CF_ADV_TYPE_NO_CONNECT {
            get {
                return ResourceManager.GetString("CF_ADV_TYPE_NO_CONNECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Advertising data type.
        /// </summary>
        internal static string CF_ADV_TYPES {
            get {
                return ResourceManager.GetString("CF_ADV_TYPES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Advertising.
        /// </summary>
        internal static string CF_ADVERTISING {
            get {
                return ResourceManager.GetString("CF_ADVERTISING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analog input.
        /// </summary>
        internal static string CF_AI {
            get {
                return ResourceManager.GetString("CF_AI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Angle.
        /// </summary>
        internal static string CF_ANG_2 {
            get {
                return ResourceManager.GetString("CF_ANG_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Battery level.
        /// </summary>
        internal static string CF_BATT_1 {
            get {
                return ResourceManager.GetString("CF_BATT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Battery level.
        /// </summary>
        internal static string CF_BATT_2 {
            get {
                return ResourceManager.GetString("CF_BATT_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complete local name ( Block 0x09 ).
        /// </summary>
        internal static string CF_BLOCK_COMPL_NAME {
            get {
                return ResourceManager.GetString("CF_BLOCK_COMPL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manufacturer specific data (Block 0xFF).
        /// </summary>
        internal static string CF_BLOCK_MFR_DATA {
            get {
                return ResourceManager.GetString("CF_BLOCK_MFR_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service data (Block 0x21).
        /// </summary>
        internal static string CF_BLOCK_SERV_DATA_128 {
            get {
                return ResourceManager.GetString("CF_BLOCK_SERV_DATA_128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service data 16-bit UUID (Block 0x16).
        /// </summary>
        internal static string CF_BLOCK_SERV_DATA_16 {
            get {
                return ResourceManager.GetString("CF_BLOCK_SERV_DATA_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service data 128-bit UUID (Block 0x20).
        /// </summary>
        internal static string CF_BLOCK_SERV_DATA_32 {
            get {
                return ResourceManager.GetString("CF_BLOCK_SERV_DATA_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Shortened local name (Block 0x08).
        /// </summary>
        internal static string CF_BLOCK_SHORT_NAME {
            get {
                return ResourceManager.GetString("CF_BLOCK_SHORT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tx power level ( Block 0x0A - Advertising).
        /// </summary>
        internal static string CF_BLOCK_TX_POWER {
            get {
                return ResourceManager.GetString("CF_BLOCK_TX_POWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UUID’s 128-bit (Block 0x07).
        /// </summary>
        internal static string CF_BLOCK_UUID_128_CON {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_128_CON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solicitation UUID’s 128-bit (Block 0x15).
        /// </summary>
        internal static string CF_BLOCK_UUID_128_INC {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_128_INC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solicitation UUIDs.
        /// </summary>
        internal static string CF_BLOCK_UUID_128_SOL {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_128_SOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incomplete UUID’s 16-bit (Block 0x02).
        /// </summary>
        internal static string CF_BLOCK_UUID_16_CON {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_16_CON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solicitation UUID’s 32-bit (Block 0x1f).
        /// </summary>
        internal static string CF_BLOCK_UUID_16_INC {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_16_INC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solicitation UUIDs.
        /// </summary>
        internal static string CF_BLOCK_UUID_16_SOL {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_16_SOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incomplete UUID’s 128-bit (Block 0x06).
        /// </summary>
        internal static string CF_BLOCK_UUID_32_CON {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_32_CON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solicitation UUID’s 16-bit (Block 0x14).
        /// </summary>
        internal static string CF_BLOCK_UUID_32_INC {
            get {
                return ResourceManager.GetString("CF_BLOCK_UUID_32_INC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 16-bit LSB.
        /// </summary>
        internal static string CF_DATA_16_LSB {
            get {
                return ResourceManager.GetString("CF_DATA_16_LSB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 16-bit MSB.
        /// </summary>
        internal static string CF_DATA_16_MSB {
            get {
                return ResourceManager.GetString("CF_DATA_16_MSB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Size.
        /// </summary>
        internal static string CF_DATA_SIZE {
            get {
                return ResourceManager.GetString("CF_DATA_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Digital input 2.
        /// </summary>
        internal static string CF_DI_2 {
            get {
                return ResourceManager.GetString("CF_DI_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Number of state transition.
        /// </summary>
        internal static string CF_DI_CPT {
            get {
                return ResourceManager.GetString("CF_DI_CPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à State of the digital input.
        /// </summary>
        internal static string CF_DI_STATE {
            get {
                return ResourceManager.GetString("CF_DI_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Digital output 2.
        /// </summary>
        internal static string CF_DO_2 {
            get {
                return ResourceManager.GetString("CF_DO_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Beacon ID.
        /// </summary>
        internal static string CF_EDDY_BID {
            get {
                return ResourceManager.GetString("CF_EDDY_BID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NameSpace ID.
        /// </summary>
        internal static string CF_EDDY_NID {
            get {
                return ResourceManager.GetString("CF_EDDY_NID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Eddystone Specific Data.
        /// </summary>
        internal static string CF_EDDYSTONE {
            get {
                return ResourceManager.GetString("CF_EDDYSTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Beacon Major Number.
        /// </summary>
        internal static string CF_IBEACON_MAJOR {
            get {
                return ResourceManager.GetString("CF_IBEACON_MAJOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Beacon Minor Number.
        /// </summary>
        internal static string CF_IBEACON_MINOR {
            get {
                return ResourceManager.GetString("CF_IBEACON_MINOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UUID.
        /// </summary>
        internal static string CF_IBEACON_UUID {
            get {
                return ResourceManager.GetString("CF_IBEACON_UUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Magnetic field.
        /// </summary>
        internal static string CF_MAG_2 {
            get {
                return ResourceManager.GetString("CF_MAG_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Number of state transition.
        /// </summary>
        internal static string CF_MAG_CPT {
            get {
                return ResourceManager.GetString("CF_MAG_CPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à State of the magnetic sensor.
        /// </summary>
        internal static string CF_MAG_STATE {
            get {
                return ResourceManager.GetString("CF_MAG_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manufacturer company identifier.
        /// </summary>
        internal static string CF_MFR_ID {
            get {
                return ResourceManager.GetString("CF_MFR_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Movement detection.
        /// </summary>
        internal static string CF_MOV_2 {
            get {
                return ResourceManager.GetString("CF_MOV_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Number of movement detected.
        /// </summary>
        internal static string CF_MOV_CPT {
            get {
                return ResourceManager.GetString("CF_MOV_CPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Status of the movement sensor.
        /// </summary>
        internal static string CF_MOV_STATE {
            get {
                return ResourceManager.GetString("CF_MOV_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Name.
        /// </summary>
        internal static string CF_NAME {
            get {
                return ResourceManager.GetString("CF_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PIR (Passive Infra-Red).
        /// </summary>
        internal static string CF_PIR_2 {
            get {
                return ResourceManager.GetString("CF_PIR_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Number state transition.
        /// </summary>
        internal static string CF_PIR_CPT {
            get {
                return ResourceManager.GetString("CF_PIR_CPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à State of the PIR sensor.
        /// </summary>
        internal static string CF_PIR_STATE {
            get {
                return ResourceManager.GetString("CF_PIR_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Presence detection.
        /// </summary>
        internal static string CF_PRE {
            get {
                return ResourceManager.GetString("CF_PRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C1 Presence detected.
        /// </summary>
        internal static string CF_PRE_C1_NOK {
            get {
                return ResourceManager.GetString("CF_PRE_C1_NOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable to C1 presence detected ({0}°C).
        /// </summary>
        internal static string CF_PRE_C1_NOK_DATA {
            get {
                return ResourceManager.GetString("CF_PRE_C1_NOK_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C1 Nobody.
        /// </summary>
        internal static string CF_PRE_C1_OK {
            get {
                return ResourceManager.GetString("CF_PRE_C1_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No C1 presence detection ({0}°C).
        /// </summary>
        internal static string CF_PRE_C1_OK_DATA {
            get {
                return ResourceManager.GetString("CF_PRE_C1_OK_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C2 presence detected.
        /// </summary>
        internal static string CF_PRE_C2_NOK {
            get {
                return ResourceManager.GetString("CF_PRE_C2_NOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable to C1 presence detected ({0}°C).
        /// </summary>
        internal static string CF_PRE_C2_NOK_DATA {
            get {
                return ResourceManager.GetString("CF_PRE_C2_NOK_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C2 Nobody.
        /// </summary>
        internal static string CF_PRE_C2_OK {
            get {
                return ResourceManager.GetString("CF_PRE_C2_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No C2 presence detection ({0}°C).
        /// </summary>
        internal static string CF_PRE_C2_OK_DATA {
            get {
                return ResourceManager.GetString("CF_PRE_C2_OK_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable to presence detected ({0}°C).
        /// </summary>
        internal static string CF_PRE_DATA {
            get {
                return ResourceManager.GetString("CF_PRE_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No presence.
        /// </summary>
        internal static string CF_PRE_NO {
            get {
                return ResourceManager.GetString("CF_PRE_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable to No presence ({0}°C).
        /// </summary>
        internal static string CF_PRE_NO_DATA {
            get {
                return ResourceManager.GetString("CF_PRE_NO_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable to No presence detection, check the sensor or operation wiring ({0}°C).
        /// </summary>
        internal static string CF_PRE_NO_DATA_SENSOR {
            get {
                return ResourceManager.GetString("CF_PRE_NO_DATA_SENSOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Proximity (digital input 1).
        /// </summary>
        internal static string CF_PROXIR {
            get {
                return ResourceManager.GetString("CF_PROXIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Relative humidity.
        /// </summary>
        internal static string CF_RH {
            get {
                return ResourceManager.GetString("CF_RH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scan response (Block 0x12).
        /// </summary>
        internal static string CF_SCAN_RESPONSE {
            get {
                return ResourceManager.GetString("CF_SCAN_RESPONSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temperature.
        /// </summary>
        internal static string CF_TEMP {
            get {
                return ResourceManager.GetString("CF_TEMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Data block.
        /// </summary>
        internal static string CF_TITLE_BLOCK {
            get {
                return ResourceManager.GetString("CF_TITLE_BLOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à General information.
        /// </summary>
        internal static string CF_TITLE_GENERAL {
            get {
                return ResourceManager.GetString("CF_TITLE_GENERAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Touch input 2.
        /// </summary>
        internal static string CF_TOUCH_2 {
            get {
                return ResourceManager.GetString("CF_TOUCH_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Number of state transition.
        /// </summary>
        internal static string CF_TOUCH_CPT {
            get {
                return ResourceManager.GetString("CF_TOUCH_CPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à State of the touch input.
        /// </summary>
        internal static string CF_TOUCH_STATE {
            get {
                return ResourceManager.GetString("CF_TOUCH_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tx power level ({0} dBm).
        /// </summary>
        internal static string CF_Tx_0 {
            get {
                return ResourceManager.GetString("CF_Tx_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tx power level ({0} dBm).
        /// </summary>
        internal static string CF_Tx_1 {
            get {
                return ResourceManager.GetString("CF_Tx_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tx power level.
        /// </summary>
        internal static string CF_TX_RAW {
            get {
                return ResourceManager.GetString("CF_TX_RAW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à +.
        /// </summary>
        internal static string COEFF_ADD {
            get {
                return ResourceManager.GetString("COEFF_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrer le décimal:.
        /// </summary>
        internal static string COEFF_DECIMAL {
            get {
                return ResourceManager.GetString("COEFF_DECIMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Standard coefficient f(x) = aX² + bX + c where:.
        /// </summary>
        internal static string COEFF_EXPLAIN_1 {
            get {
                return ResourceManager.GetString("COEFF_EXPLAIN_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à X = Value retrievd from the datalogger, a, b and c the coeffients (default values a = 0, b = 1 and c = 0).
        /// </summary>
        internal static string COEFF_EXPLAIN_2 {
            get {
                return ResourceManager.GetString("COEFF_EXPLAIN_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A list of pre-gaded values will be listed in the NFC tag (100) and it will be possible via a datalogger to know if a calibration is needed (e.g.: after transport).
        /// </summary>
        internal static string COEFF_EXPLAIN_3 {
            get {
                return ResourceManager.GetString("COEFF_EXPLAIN_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à If no grading, calibration can also be manually enter below.
        /// </summary>
        internal static string COEFF_EXPLAIN_4 {
            get {
                return ResourceManager.GetString("COEFF_EXPLAIN_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ^.
        /// </summary>
        internal static string COEFF_EXPONENT {
            get {
                return ResourceManager.GetString("COEFF_EXPONENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficient list.
        /// </summary>
        internal static string COEFF_LIST {
            get {
                return ResourceManager.GetString("COEFF_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à /.
        /// </summary>
        internal static string COEFF_REM {
            get {
                return ResourceManager.GetString("COEFF_REM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save.
        /// </summary>
        internal static string COEFF_SAVE {
            get {
                return ResourceManager.GetString("COEFF_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration Function.
        /// </summary>
        internal static string COEFF_TITLE {
            get {
                return ResourceManager.GetString("COEFF_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action on tag.
        /// </summary>
        internal static string COMMON_WELCOME {
            get {
                return ResourceManager.GetString("COMMON_WELCOME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actual {0} {1}.
        /// </summary>
        internal static string CONNECT_ACTUAL_FORMAT {
            get {
                return ResourceManager.GetString("CONNECT_ACTUAL_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Battery level.
        /// </summary>
        internal static string CONNECT_BATTERY_LEVEL {
            get {
                return ResourceManager.GetString("CONNECT_BATTERY_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disabled.
        /// </summary>
        internal static string CONNECT_BUZZ_OFF {
            get {
                return ResourceManager.GetString("CONNECT_BUZZ_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enabled.
        /// </summary>
        internal static string CONNECT_BUZZ_ON {
            get {
                return ResourceManager.GetString("CONNECT_BUZZ_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Turn off.
        /// </summary>
        internal static string CONNECT_DI_OFF {
            get {
                return ResourceManager.GetString("CONNECT_DI_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Turn on.
        /// </summary>
        internal static string CONNECT_DI_ON {
            get {
                return ResourceManager.GetString("CONNECT_DI_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Turn off.
        /// </summary>
        internal static string CONNECT_LED_OFF {
            get {
                return ResourceManager.GetString("CONNECT_LED_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Turn on.
        /// </summary>
        internal static string CONNECT_LED_ON {
            get {
                return ResourceManager.GetString("CONNECT_LED_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Displayed according to the configuration of the device.
        /// </summary>
        internal static string CONNECT_OPTION {
            get {
                return ResourceManager.GetString("CONNECT_OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Read calibration and coeffients.
        /// </summary>
        internal static string DATALOGGER_ACTION_CALIB_RESULT {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_CALIB_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enable calibration.
        /// </summary>
        internal static string DATALOGGER_ACTION_EN {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erase data.
        /// </summary>
        internal static string DATALOGGER_ACTION_ERASE {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_ERASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Read data.
        /// </summary>
        internal static string DATALOGGER_ACTION_READ {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Read calibration and coeffients.
        /// </summary>
        internal static string DATALOGGER_ACTION_READ_CALIB {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_READ_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Report to the tag.
        /// </summary>
        internal static string DATALOGGER_ACTION_REPORT {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Start data logging.
        /// </summary>
        internal static string DATALOGGER_ACTION_START {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stop data logging.
        /// </summary>
        internal static string DATALOGGER_ACTION_STOP {
            get {
                return ResourceManager.GetString("DATALOGGER_ACTION_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erase done.
        /// </summary>
        internal static string DATALOGGER_ERASE_SUCESS {
            get {
                return ResourceManager.GetString("DATALOGGER_ERASE_SUCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Datalogger action is finished, waiting for action...
        /// </summary>
        internal static string DATALOGGER_FINISH {
            get {
                return ResourceManager.GetString("DATALOGGER_FINISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        internal static string DATALOGGER_HEADER_DAY {
            get {
                return ResourceManager.GetString("DATALOGGER_HEADER_DAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Time (dd :.
        /// </summary>
        internal static string DATALOGGER_HEADER_TIME {
            get {
                return ResourceManager.GetString("DATALOGGER_HEADER_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} {1}.
        /// </summary>
        internal static string DATALOGGER_HEADER_VALUE {
            get {
                return ResourceManager.GetString("DATALOGGER_HEADER_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Datalogging action is underway, waiting for action...
        /// </summary>
        internal static string DATALOGGER_ON_GOING {
            get {
                return ResourceManager.GetString("DATALOGGER_ON_GOING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The start action will enable the tag to initiate data logging..
        /// </summary>
        internal static string DATALOGGER_START {
            get {
                return ResourceManager.GetString("DATALOGGER_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Data logging require two configurations on the tag, both can be combined or not.
        /// </summary>
        internal static string DATALOGGER_TEXT_1 {
            get {
                return ResourceManager.GetString("DATALOGGER_TEXT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The frequency of measurements has been set in order to ensure the best trade-off between energy consumption and power autonomy (20 years) and a Non-Volatile memory limits the size to store 6000 measurements.
        /// </summary>
        internal static string DATALOGGER_TEXT_2 {
            get {
                return ResourceManager.GetString("DATALOGGER_TEXT_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Time (h).
        /// </summary>
        internal static string DATALOGGER_TIME {
            get {
                return ResourceManager.GetString("DATALOGGER_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please move the phone over the tag.
        /// </summary>
        internal static string DIALOG_APPROACH_TAG {
            get {
                return ResourceManager.GetString("DIALOG_APPROACH_TAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Password doesn&apos;t match !.
        /// </summary>
        internal static string DIALOG_BAD_PWD {
            get {
                return ResourceManager.GetString("DIALOG_BAD_PWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tag has to be connected first.
        /// </summary>
        internal static string DIALOG_BE_CONNECTED {
            get {
                return ResourceManager.GetString("DIALOG_BE_CONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        internal static string DIALOG_CANCEL {
            get {
                return ResourceManager.GetString("DIALOG_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirm.
        /// </summary>
        internal static string DIALOG_CONFIRM {
            get {
                return ResourceManager.GetString("DIALOG_CONFIRM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copied.
        /// </summary>
        internal static string DIALOG_COPIED {
            get {
                return ResourceManager.GetString("DIALOG_COPIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Datalogger is already stopped.
        /// </summary>
        internal static string DIALOG_DATALOGGER_ALREADY_STOPPED {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_ALREADY_STOPPED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration is currently disabled.
        /// </summary>
        internal static string DIALOG_DATALOGGER_CALIB_DIS {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_CALIB_DIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration is currently enabled.
        /// </summary>
        internal static string DIALOG_DATALOGGER_CALIB_EN {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_CALIB_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Start action failed !.
        /// </summary>
        internal static string DIALOG_DATALOGGER_FAIL_START {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_FAIL_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stop action failed !.
        /// </summary>
        internal static string DIALOG_DATALOGGER_FAIL_STOP {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_FAIL_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NO.
        /// </summary>
        internal static string DIALOG_DATALOGGER_NO {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Start action was sucessfull.
        /// </summary>
        internal static string DIALOG_DATALOGGER_SUCESS_START {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_SUCESS_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stop action was sucessfull.
        /// </summary>
        internal static string DIALOG_DATALOGGER_SUCESS_STOP {
            get {
                return ResourceManager.GetString("DIALOG_DATALOGGER_SUCESS_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Password.
        /// </summary>
        internal static string DIALOG_ENTER_PWD {
            get {
                return ResourceManager.GetString("DIALOG_ENTER_PWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please move the phone over the tag or change the tag settings to erase tag content (Menu &gt; Nfc tag &gt; [carte NFC avec flèche en haut sur l&apos;icône] Actions).
        /// </summary>
        internal static string DIALOG_ERASE_NFC {
            get {
                return ResourceManager.GetString("DIALOG_ERASE_NFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure to erase content of the tag ?.
        /// </summary>
        internal static string DIALOG_ERASE_SURE {
            get {
                return ResourceManager.GetString("DIALOG_ERASE_SURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficients or calibration dates can&apos;t be null !.
        /// </summary>
        internal static string DIALOG_ERROR_COEFF {
            get {
                return ResourceManager.GetString("DIALOG_ERROR_COEFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Move closer or remove part block metal, we can&apos;t read data on the tag..
        /// </summary>
        internal static string DIALOG_ERROR_NFC {
            get {
                return ResourceManager.GetString("DIALOG_ERROR_NFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Password can&apos;t be empty !.
        /// </summary>
        internal static string DIALOG_ERROR_PWD {
            get {
                return ResourceManager.GetString("DIALOG_ERROR_PWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occured during operation.
        /// </summary>
        internal static string DIALOG_ERROR_READ {
            get {
                return ResourceManager.GetString("DIALOG_ERROR_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error !.
        /// </summary>
        internal static string DIALOG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DIALOG_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You can now save this data, to create a new tag by clicking on the &apos;New measurement tag&apos; button!.
        /// </summary>
        internal static string DIALOG_EXPORT_1 {
            get {
                return ResourceManager.GetString("DIALOG_EXPORT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You can also delete all data and start again with &apos;Delete CF&apos; button.
        /// </summary>
        internal static string DIALOG_EXPORT_2 {
            get {
                return ResourceManager.GetString("DIALOG_EXPORT_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Failed connection with device.
        /// </summary>
        internal static string DIALOG_FAIL_CONNECT {
            get {
                return ResourceManager.GetString("DIALOG_FAIL_CONNECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problem occurred with your parameters.
        /// </summary>
        internal static string DIALOG_INCORRECT_PARAM {
            get {
                return ResourceManager.GetString("DIALOG_INCORRECT_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        internal static string DIALOG_LABEL_OK {
            get {
                return ResourceManager.GetString("DIALOG_LABEL_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Loading...
        ///Please do not move the device or component in the tag!.
        /// </summary>
        internal static string DIALOG_LOADING {
            get {
                return ResourceManager.GetString("DIALOG_LOADING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Would you like to create a new datalogger?.
        /// </summary>
        internal static string DIALOG_NEW_DATALOGGER {
            get {
                return ResourceManager.GetString("DIALOG_NEW_DATALOGGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This device has only standard eddystone data..
        /// </summary>
        internal static string DIALOG_NO_CUSTOM {
            get {
                return ResourceManager.GetString("DIALOG_NO_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have encoded or calibrated the device but have not used the command to START logging, so nothing has been recorded.
        /// </summary>
        internal static string DIALOG_NOT_STARTED {
            get {
                return ResourceManager.GetString("DIALOG_NOT_STARTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tag is correctly erased..
        /// </summary>
        internal static string DIALOG_OK_ERASE {
            get {
                return ResourceManager.GetString("DIALOG_OK_ERASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Options.
        /// </summary>
        internal static string DIALOG_OPTION {
            get {
                return ResourceManager.GetString("DIALOG_OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please move closer to the tag or reconnect it.
        /// </summary>
        internal static string DIALOG_PW_NEEDED {
            get {
                return ResourceManager.GetString("DIALOG_PW_NEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Send.
        /// </summary>
        internal static string DIALOG_SEND {
            get {
                return ResourceManager.GetString("DIALOG_SEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Check the NFC square on tag is not covered and NFC detection is enabled in the android menu..
        /// </summary>
        internal static string DIALOG_TAG_DISCONNECTED {
            get {
                return ResourceManager.GetString("DIALOG_TAG_DISCONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comfirm password.
        /// </summary>
        internal static string DIALOG_TITLE_PWD {
            get {
                return ResourceManager.GetString("DIALOG_TITLE_PWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please wait...
        /// </summary>
        internal static string DIALOG_WAIT {
            get {
                return ResourceManager.GetString("DIALOG_WAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Warning !.
        /// </summary>
        internal static string DIALOG_WARNING_TITLE {
            get {
                return ResourceManager.GetString("DIALOG_WARNING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Write to tag failed !.
        /// </summary>
        internal static string DIALOG_WRITE_NOK {
            get {
                return ResourceManager.GetString("DIALOG_WRITE_NOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Write to tag Success !.
        /// </summary>
        internal static string DIALOG_WRITE_OK {
            get {
                return ResourceManager.GetString("DIALOG_WRITE_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add to favorite tag.
        /// </summary>
        internal static string FC_ADD_FAV {
            get {
                return ResourceManager.GetString("FC_ADD_FAV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Click a tag to read more.
        /// </summary>
        internal static string FC_BLE_MORE {
            get {
                return ResourceManager.GetString("FC_BLE_MORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove to favorite tag.
        /// </summary>
        internal static string FC_REM_FAV {
            get {
                return ResourceManager.GetString("FC_REM_FAV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Search in tag name.
        /// </summary>
        internal static string FC_SEARCH {
            get {
                return ResourceManager.GetString("FC_SEARCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analog ( 0-10V ).
        /// </summary>
        internal static string FILTER_AI {
            get {
                return ResourceManager.GetString("FILTER_AI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Angle.
        /// </summary>
        internal static string FILTER_ANG {
            get {
                return ResourceManager.GetString("FILTER_ANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Only Battery Monitoring.
        /// </summary>
        internal static string FILTER_BATTERY {
            get {
                return ResourceManager.GetString("FILTER_BATTERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à With tag ID in manufacturer data.
        /// </summary>
        internal static string FILTER_CUSTOM {
            get {
                return ResourceManager.GetString("FILTER_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Only Favorite.
        /// </summary>
        internal static string FILTER_FAVORITE {
            get {
                return ResourceManager.GetString("FILTER_FAVORITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Magnetic sensor.
        /// </summary>
        internal static string FILTER_MAG {
            get {
                return ResourceManager.GetString("FILTER_MAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Movement sensor.
        /// </summary>
        internal static string FILTER_MOV {
            get {
                return ResourceManager.GetString("FILTER_MOV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PIR sensor.
        /// </summary>
        internal static string FILTER_PIR {
            get {
                return ResourceManager.GetString("FILTER_PIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Relative humidity.
        /// </summary>
        internal static string FILTER_RH {
            get {
                return ResourceManager.GetString("FILTER_RH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date/Time:.
        /// </summary>
        internal static string HEADER_DATETIME {
            get {
                return ResourceManager.GetString("HEADER_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Value:.
        /// </summary>
        internal static string HEADER_VALUE {
            get {
                return ResourceManager.GetString("HEADER_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à I did not find an answer to my problem, I have detected a problem, I have an idea about.
        /// </summary>
        internal static string HELP_CONTACT_SUPPORT {
            get {
                return ResourceManager.GetString("HELP_CONTACT_SUPPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MORE ABOUT NFC PARAMETERS.
        /// </summary>
        internal static string HELP_NFC_PARAMS_TITLS {
            get {
                return ResourceManager.GetString("HELP_NFC_PARAMS_TITLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à I AM HAVING A NFC PROBLEM.
        /// </summary>
        internal static string HELP_NFC_TITLE {
            get {
                return ResourceManager.GetString("HELP_NFC_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à More users guides can be find online.
        /// </summary>
        internal static string HELP_VISIT_WEBSITE {
            get {
                return ResourceManager.GetString("HELP_VISIT_WEBSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à About.
        /// </summary>
        internal static string MENU_ABOUT {
            get {
                return ResourceManager.GetString("MENU_ABOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BLuetooth tag.
        /// </summary>
        internal static string MENU_BLE {
            get {
                return ResourceManager.GetString("MENU_BLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tags Pinned.
        /// </summary>
        internal static string MENU_FAV_TAGS {
            get {
                return ResourceManager.GetString("MENU_FAV_TAGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Data measurement tag.
        /// </summary>
        internal static string MENU_FILE_SAVE {
            get {
                return ResourceManager.GetString("MENU_FILE_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Back in ultra low power mode.
        /// </summary>
        internal static string MENU_NFC_ACTION_POWEROFF {
            get {
                return ResourceManager.GetString("MENU_NFC_ACTION_POWEROFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Wake up.
        /// </summary>
        internal static string MENU_NFC_ACTION_POWERON {
            get {
                return ResourceManager.GetString("MENU_NFC_ACTION_POWERON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NFC tag.
        /// </summary>
        internal static string MENU_NFC_CONFIG {
            get {
                return ResourceManager.GetString("MENU_NFC_CONFIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à To use energy harvesting and NPN inputs, the device must be powered on via the NFC smartphone application. You must place your smartphone near the tag for few seconds..
        /// </summary>
        internal static string NFC_CONFIG_HELP {
            get {
                return ResourceManager.GetString("NFC_CONFIG_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficients and calibration.
        /// </summary>
        internal static string NFC_DATA_CALIB_COEFF {
            get {
                return ResourceManager.GetString("NFC_DATA_CALIB_COEFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration date: {0}/{1}/{2}.
        /// </summary>
        internal static string NFC_DATA_CALIB_DATE {
            get {
                return ResourceManager.GetString("NFC_DATA_CALIB_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cal. enable: {0}.
        /// </summary>
        internal static string NFC_DATA_CALIB_EN {
            get {
                return ResourceManager.GetString("NFC_DATA_CALIB_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration hour: {0}:{1}:{2}.
        /// </summary>
        internal static string NFC_DATA_CALIB_HOUR {
            get {
                return ResourceManager.GetString("NFC_DATA_CALIB_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GMT reference time: {0}.
        /// </summary>
        internal static string NFC_DATA_GMT {
            get {
                return ResourceManager.GetString("NFC_DATA_GMT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Report to Lora.
        /// </summary>
        internal static string NFC_DATA_REPORT {
            get {
                return ResourceManager.GetString("NFC_DATA_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Logger ready for calibration: {0}.
        /// </summary>
        internal static string NFC_DATA_STATE_CALIB {
            get {
                return ResourceManager.GetString("NFC_DATA_STATE_CALIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sending temperature: {0}.
        /// </summary>
        internal static string NFC_DATA_TEMP {
            get {
                return ResourceManager.GetString("NFC_DATA_TEMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Data logger.
        /// </summary>
        internal static string NFC_DATA_TITLE {
            get {
                return ResourceManager.GetString("NFC_DATA_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Measurements.
        /// </summary>
        internal static string NFC_DATA_WRITE {
            get {
                return ResourceManager.GetString("NFC_DATA_WRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Config.
        /// </summary>
        internal static string NFC_MENU_ACTION_CF {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTION_CF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erase.
        /// </summary>
        internal static string NFC_MENU_ACTION_CLEAR {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTION_CLEAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Datalogger.
        /// </summary>
        internal static string NFC_MENU_ACTION_DATALOGGER {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTION_DATALOGGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intelligent Operation.
        /// </summary>
        internal static string NFC_MENU_ACTION_INTELLIGENT {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTION_INTELLIGENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Operation Mode.
        /// </summary>
        internal static string NFC_MENU_ACTION_RAW {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTION_RAW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Security.
        /// </summary>
        internal static string NFC_MENU_ACTION_SECURITY {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTION_SECURITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calibration.
        /// </summary>
        internal static string NFC_MENU_ACTION_WRITE {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTION_WRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Read Actions.
        /// </summary>
        internal static string NFC_MENU_ACTIONS {
            get {
                return ResourceManager.GetString("NFC_MENU_ACTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Device  :.
        /// </summary>
        internal static string NFC_RESUME_NAME {
            get {
                return ResourceManager.GetString("NFC_RESUME_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Techno :.
        /// </summary>
        internal static string NFC_RESUME_TECHNO {
            get {
                return ResourceManager.GetString("NFC_RESUME_TECHNO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Firmware version  : {0}.
        /// </summary>
        internal static string NFC_RESUME_VERSION {
            get {
                return ResourceManager.GetString("NFC_RESUME_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NFC error.
        /// </summary>
        internal static string NFC_STATE_ERROR {
            get {
                return ResourceManager.GetString("NFC_STATE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You can safely move your phone away from the tag !.
        /// </summary>
        internal static string NFC_STATE_FINISH {
            get {
                return ResourceManager.GetString("NFC_STATE_FINISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reading card...
        ///Please don&apos;t move the device yet..
        /// </summary>
        internal static string NFC_STATE_READING {
            get {
                return ResourceManager.GetString("NFC_STATE_READING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Waiting for tag...
        ///Place your phone near to the component to get the tag..
        /// </summary>
        internal static string NFC_STATE_WAIT {
            get {
                return ResourceManager.GetString("NFC_STATE_WAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hold your phone near to the component to get the tag..
        /// </summary>
        internal static string NFC_TUTO_READ {
            get {
                return ResourceManager.GetString("NFC_TUTO_READ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hold the button 2s to wake up NFC tag, and smartphone close to the tag.
        /// </summary>
        internal static string NFC_TUTO_TAG {
            get {
                return ResourceManager.GetString("NFC_TUTO_TAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add to custom tag.
        /// </summary>
        internal static string OPT_ADD_CUSTOM {
            get {
                return ResourceManager.GetString("OPT_ADD_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove from custom tag.
        /// </summary>
        internal static string OPT_REM_CUSTOM {
            get {
                return ResourceManager.GetString("OPT_REM_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Security.
        /// </summary>
        internal static string SECURITY_TITLE {
            get {
                return ResourceManager.GetString("SECURITY_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please connect the tag!.
        /// </summary>
        internal static string STATE_TAG_DISCONNECTED {
            get {
                return ResourceManager.GetString("STATE_TAG_DISCONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à WARNING !.
        /// </summary>
        internal static string STATE_WARNING {
            get {
                return ResourceManager.GetString("STATE_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You can link a personal note to each tag, it will be saved on this smartphone only!.
        /// </summary>
        internal static string SUBTITLE_LOCAL_NOTE {
            get {
                return ResourceManager.GetString("SUBTITLE_LOCAL_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pinned Tag.
        /// </summary>
        internal static string TAG_REM_PREF {
            get {
                return ResourceManager.GetString("TAG_REM_PREF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copy the current value to the clipboard or :.
        /// </summary>
        internal static string TEXT_COPY_SEND {
            get {
                return ResourceManager.GetString("TEXT_COPY_SEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Check the NFC Puce is not covered and remove cover of the device (1.).
        /// </summary>
        internal static string TEXT_PUCE_1 {
            get {
                return ResourceManager.GetString("TEXT_PUCE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unlock the phone screen and hold your phone near the tag to read/write data to the tag (2.).
        /// </summary>
        internal static string TEXT_PUCE_2 {
            get {
                return ResourceManager.GetString("TEXT_PUCE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moving the smartphone could change the reading area on your mobile device (3.).
        /// </summary>
        internal static string TEXT_PUCE_3 {
            get {
                return ResourceManager.GetString("TEXT_PUCE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connect on tag to Use 400 default parameters AND use advanced operation mode (green screen).
        /// </summary>
        internal static string TEXT_USE_400 {
            get {
                return ResourceManager.GetString("TEXT_USE_400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Value.
        /// </summary>
        internal static string TITLE_CALIBRATION_VALUE {
            get {
                return ResourceManager.GetString("TITLE_CALIBRATION_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Features.
        /// </summary>
        internal static string TITLE_CHOOSE_CF {
            get {
                return ResourceManager.GetString("TITLE_CHOOSE_CF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficients.
        /// </summary>
        internal static string TITLE_COEFFS {
            get {
                return ResourceManager.GetString("TITLE_COEFFS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connection parameters.
        /// </summary>
        internal static string TITLE_COUNTER {
            get {
                return ResourceManager.GetString("TITLE_COUNTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Start time.
        /// </summary>
        internal static string TITLE_DATALOGGER_START {
            get {
                return ResourceManager.GetString("TITLE_DATALOGGER_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Distance.
        /// </summary>
        internal static string TITLE_DISTANCE {
            get {
                return ResourceManager.GetString("TITLE_DISTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Functionnalities.
        /// </summary>
        internal static string TITLE_FONCTIONNALITIES {
            get {
                return ResourceManager.GetString("TITLE_FONCTIONNALITIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Help.
        /// </summary>
        internal static string TITLE_HELP {
            get {
                return ResourceManager.GetString("TITLE_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à How can we help you?.
        /// </summary>
        internal static string TITLE_HOW_HELP {
            get {
                return ResourceManager.GetString("TITLE_HOW_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Data measurement tag.
        /// </summary>
        internal static string TITLE_LOCAL_NOTE {
            get {
                return ResourceManager.GetString("TITLE_LOCAL_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lora sensors infomation.
        /// </summary>
        internal static string TITLE_LORA_SENSORS {
            get {
                return ResourceManager.GetString("TITLE_LORA_SENSORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à M.A.C.
        /// </summary>
        internal static string TITLE_MAC {
            get {
                return ResourceManager.GetString("TITLE_MAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à General information.
        /// </summary>
        internal static string TITLE_MY_TAG {
            get {
                return ResourceManager.GetString("TITLE_MY_TAG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation to save data on.
        /// </summary>
        internal static string TITLE_SAVE {
            get {
                return ResourceManager.GetString("TITLE_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à State.
        /// </summary>
        internal static string TITLE_STATE {
            get {
                return ResourceManager.GetString("TITLE_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tag type.
        /// </summary>
        internal static string TITLE_TAG_TYPE {
            get {
                return ResourceManager.GetString("TITLE_TAG_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unknown.
        /// </summary>
        internal static string UNKNOWN {
            get {
                return ResourceManager.GetString("UNKNOWN", resourceCulture);
            }
        }
    }
}
