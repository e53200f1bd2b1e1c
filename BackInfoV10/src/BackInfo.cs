/*
 * Keeps the program's settings in public static fields and stores them as text values under one
 * registry subkey of the HKEY_USERS hive. GetInfoFromRegistry reads each value back, replaces some
 * zero or empty results with fallbacks, and when anything in the read throws it loads factory
 * values, writes them and shows a message. ValoresFabrica sets factory values in memory only, and
 * SaveToRegistry writes the current fields back, reporting a failed write in a dialog. The load
 * and the save share the fields and must agree on every value name and text format.
 * ConvertStringColorToInt turns colour text of the form "R-G-B" into one packed integer.
 */
using System;
using Microsoft.Win32;
using System.Windows;
using TypesPoint;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using CMensajesFP;

namespace BackInfoV10
{
    /// <summary>
    /// Process-wide settings shared through static fields; the field initializers are only the
    /// values in effect before GetInfoFromRegistry or ValoresFabrica runs, and several differ from
    /// the factory values.
    /// </summary>
    public static class BackInfo
    {
        // Variables de configuracion WIN32
        public static int TimerPatron = 100;
        public static int TimerShp = 1;
        public static int TimerRMCandVTG = 1;
        public static int TimerBar = 5;
        /// <summary>
        /// GetInfoFromRegistry always assigns this field, either from the stored value (with 3000
        /// for zero) or through ValoresFabrica (3000), so this 2000 lasts only until one of them
        /// runs.
        /// </summary>
        public static int TimerSaveMapshp = 2000;

        // SEEDS
        public static float AnchoLaborSeed = 0;
        public static float SeedSetPoint = 10;
        public static float SeedSpeedMax = 10;
        public static int SeedTolerance = 10;
        /// <summary>
        /// Three entries, stored as "SensorEnable0" to "SensorEnable2"; the sensor-connection array
        /// below has the same size and uses the "SensorConect" names.
        /// </summary>
        public static int[] SeedSensorEnable = new int[3];
        public static int[] SeedSensorConect = new int[3];
        public static int SeedCountSensorForTest = 10;
        public static int SeedGlobalTimeFailSeed = 10;
        public static int SeedGlobalVolajeRealimentado = 10;
        public static int SeedGlobalTiempoAnchoPulso = 10;
        public static bool SeedSpeedModoManual = false;
        public static float SeedSpeedManual = 8.5f;
        /// <summary>
        /// Both seven-entry arrays are stored one value per entry, as "SeedMapRangePorcent0" to
        /// "SeedMapRangePorcent6" and "SeedMapRangeColor0" to "SeedMapRangeColor6".
        /// </summary>
        public static int[] SeedMapRangePorcent = new int[7];
        public static int[] SeedMapRangeColor = new int[7];
        public static bool SimuSeedAverageEnable = false;
        public static bool SeedEnableSirena = false;
        public static int SeedTypeSeed = 0;
        public static int AlarmSonoraTimerEnable = 0;
        public static bool SeedEnableChangeColor = false;
        public static int SeedFerti1NumStart = 20;
        public static int SeedFerti2NumStart = 40;
        /// <summary>
        /// No initializer, so this stays 0 until a load or a factory reset, which gives 20.
        /// </summary>
        public static int TimerSaveMapshpSeed;
        /// <summary>
        /// Starts at 0; both the load (for a stored or missing 0) and ValoresFabrica set 22.
        /// </summary>
        public static int SeedPanelBarMainMaxByScreen;
        /// <summary>
        /// Null until GetInfoFromRegistry or ValoresFabrica runs; after either one it holds "1000"
        /// or "300".
        /// </summary>
        public static string DSK;

        // AJUSTES DE TIEMPO
        public static bool HoraToUpdateDevice = false;
        public static double HoraAjusteGPS = 0;
        public static double HoraAjusteDevice = 0;
        /// <summary>
        /// This class only loads and saves the flag; no method here reads it to decide anything,
        /// and ValoresFabrica leaves it unchanged.
        /// </summary>
        public static bool MakeFactoryDefault = false;

        // Perimetro
        public static int FactorPositionMachine = 70;   // En Porcentaje Releativo al Paneo
        /// <summary>
        /// The load replaces an empty or missing drive with these same letters, and ValoresFabrica
        /// leaves both drives unchanged.
        /// </summary>
        public static string DriveUSB = "E:";
        public static string DriveSD = "D:";
        public static bool ToUpdateApplication = false;
        public static bool ToRunGpsCar = false;
        public static double ZoomPerimetro = 1;
        public static int Idioma = 0;
        /// <summary>
        /// The initializer is 75 but ValoresFabrica sets 70; the load takes the stored number
        /// without a fallback, so a missing value gives 0.
        /// </summary>
        public static int CenterRotationImagesPorcentY = 75;
        public static bool SeedEnableAutoMap = false;
        public static int SeedTimerCheckColorMap = 6;
        public static bool EnableInfoFabricante = false;
        public static bool EnableKeyOtherConf = false;
        public static bool EnableKeyFeedBack = false;
        public static bool EnableMenuEx = false;
        public static bool EnableInfoSaveFile = false;
        public static bool EnableInfoPortSeed = false;
        public static bool EnableKeyTestSensor = false;
        /// <summary>
        /// The load keeps 1 to 5 and negative values; ValoresFabrica sets 1.
        /// </summary>
        public static int DemoNumber = 1;
        public static bool EnabledHectareas = true;
        public static int ProInsPage = 0;
        public static int MenuConfCliente = 0;
        /// <summary>
        /// Not stored in the registry; only this initializer sets it in this class.
        /// </summary>
        public static int[] MenuInfoLateralBoxMax = { 2, 4, 2 };
        public static int[,] MenuInfoLateralBox = new int[2, 3];
        public static int MenuInfoLateralSelect = 0;
        public static int iMenuTren = 0;                // Estado de Menu de Tren
        public static int iMenuTrenDosisAcual = 0;     // 0 => 80 ; 1 => 120 ; 2 => 200
        /// <summary>
        /// Not stored or reset here; the four entries keep their in-memory values.
        /// </summary>
        public static int[] iMenuDosis = new int[4];   // Define el Estado del Menu de Dosis
        /// <summary>
        /// Only entries 0 to 2 are stored, as "iMenuInferior0" to "iMenuInferior2"; entry 3 is
        /// never written or read by this class.
        /// </summary>
        public static int[] iMenuInferior = new int[4];// Define el menu de debajo de las variables
        public static int[] iMenuInferiorMax = new int[] { 1, 2, 2, 3 };
        public static bool TypeDosis = false;
        public static bool VariIsModeManual = false;
        public static bool VariModoSetpointRpm = false;
        public static bool VariModoInfoRmp = false;
        public static float VariDosisManual = 100;
        /// <summary>
        /// The enum fields start at their zero value and are stored as that value narrowed to a
        /// byte.
        /// </summary>
        public static ModeWorkSystem VariModeWorkSystem;
        public static TypeOfDoser VariTypeOfDoser;
        public static bool IsOpenFileAplicationSave = false;
        public static bool IsOpenFileAplication = false;
        /// <summary>
        /// Both file names become null after a load when the value is missing; the save writes null
        /// as an empty string, so the next load gives "".
        /// </summary>
        public static string FileToApp = "";
        public static bool ShpAppShowText = true;
        public static bool ShpAppToReferenceMap = true;
        public static bool EnabledShowApp = true;
        /// <summary>
        /// Eight entries, stored as "RangAplication0" to "RangAplication7"; ValoresFabrica does not
        /// reset them.
        /// </summary>
        public static double[] RangAplication0 = new double[8];
        public static int ColumnCriterioJob = 1;
        public static int ColumnCriterioAplication0 = 1;
        /// <summary>
        /// Three different starting points: this initializer gives 30, ValoresFabrica 650, and the
        /// load replaces a stored or missing 0 with 1.
        /// </summary>
        public static double Zoom = 30;
        public static double ZoomMulti = 1;

        //Guia de Lineas
        public static TypesPoint.TypeCuves TypeOfGuie = TypesPoint.TypeCuves.Head;
        public static bool SectionsToUse = false;
        public static bool SectionsEnablePaint = false;
        public static float SectionsOverPorcent = 30;
        public static float[] SectionsLength = new float[7];
        public static int SectionsCount = 3;
        public static float DesDistanceRectToPoint = 0.4f;
        public static float DistanceMinimumTwoPoint = 1;
        public static float DistanceMaximumTwoPoint = 15;
        public static bool IsOpenFileJobSave = false;
        public static bool IsOpenFileJob = false;
        public static string FileToJob = "";
        public static bool EnabledMapJob = false;
        public static bool EnabledShowJob = true;
        public static bool ShpJobToReferenceToGps = true;
        public static float FactorSolapamiento = 1;
        /// <summary>
        /// The colour fields hold text in the "R-G-B" form that ConvertStringColorToInt parses,
        /// e.g. "255-0-0".
        /// </summary>
        public static string ColorNoZolapado = "255-0-0";
        public static string ColorPalygonInProcess = "255-0-0";
        public static float MapShpAlfa = 0.6f;
        public static int TypeOfZolapamiento = 0;
        public static int PercentageScreenAlfaH = 70;
        public static int PercentageScreenAlfaV = 70;
        public static int AlfaPositionY = 0;
        public static double DesAngular = 120;

        // Guias de Lineas
        public static float SoftTurnFactor = 0.2f;
        public static int SoftTurnCount = 8;
        /// <summary>
        /// The initializer is 0.5 and ValoresFabrica sets 3; the load turns anything below 1e-10
        /// into 1.
        /// </summary>
        public static double FactorAjusteDiscriminacion = 0.5;
        public static bool GrillaVisible = false;
        public static bool BanderasVisible = false;
        public static double ZoomBandera = 0.05;
        public static double ExtendRectaAB = 300;
        public static int CountPass = 50;
        public static double ZoomAnchoPass = 0.2;
        public static double ZoomNumberPass = 0.3;

        // Guias
        public static bool GuieCorrectionA = false;
        public static bool GuieCorrectionB = false;
        public static double GuiaLineaAnchoLinea = 0.2;
        public static double GuiaLineaZoomInfo = 1;
        public static string GuiaLineaColorLinea = "255-0-0";
        public static double GuiaCurvaAnchoLinea = 0.2;
        public static double GuiaCurvaZoomInfo = 1;
        public static string GuiaCurvaColorLinea = "255-0-0";
        public static double GuiaHeadAnchoLinea = 0.2;
        public static double GuiaHeadZoomInfo = 1;
        public static string GuiaHeadColorLinea = "255-0-0";
        public static double GuiaParallelAnchoLinea = 0.2;
        public static double GuiaParallelZoomInfo = 1;
        public static string GuiaParallelColorLinea = "255-0-0";
        public static double UmbralHeadDistanceToRect = 0.8;
        public static double UmbralHeadDistanceToPointMax = 2.5;
        public static double UmbralHeadDistanceToPointMin = 5;
        public static double UmbralHeadGradesToRect = 18;
        public static double UmbralCurveDistanceToRect = 0.8;
        public static double UmbralCurveDistanceToPointMax = 2.5;
        public static double UmbralCurveDistanceToPointMin = 5;
        public static double UmbralCurveGradesToRect = 18;
        public static bool GuieModoA = false;
        public static bool GuieModoB = false;
        public static bool GuieModoC = false;
        public static double GuieControlDoubleA = 15;
        public static double GuieControlDoubleB = 15;
        public static double GuieControlDoubleC = 15; //cercania

        // Antena GPS
        public static string PortAntenaNumber = "COM1";
        public static int PortAntenaSpeed = 19200;
        public static string PortAntenaNumberEx = "COM1";
        public static int PortAntenaSpeedEx = 19200;

        // Module Lora
        public static string PortModuleNumber = "COM5";
        public static int PortModuleSpeed = 19200;

        // Variable de Promedio y Media
        public static int GradesAverageCount = 3;

        // Tamaños de Paneos
        public static double HectareasAux = 0;
        public static double AnchoLabor = 0;
        public static bool IsDosisActive = false;
        public static int SpeedAverageCount = 5;

        // Esto lo estoy metiendo aca para no modificar los cdigos
        public static bool ModoTrabajoBarra = false;
        /// <summary>
        /// Not stored or reset; only this initializer sets it in this class.
        /// </summary>
        public static double dKMetrosLatitud = 1849.1;
        /// <summary>
        /// The manual-speed pair is stored and loaded but ValoresFabrica leaves both unchanged.
        /// </summary>
        public static bool IsSpeedManual = false;
        public static double SpeedManual = 10.3;
        /// <summary>
        /// Neither speed field is stored or reset here; both start at 0.
        /// </summary>
        public static double Speed;
        public static double SpeedGps;

        // VARIABLES CONFIEGURACION BARRA
        public static int iCmPorLedF = 30;
        public static int TypeAntena = 0;	// 0 => General | 1 => Tope | -1 => Zurda
        public static int iApertura = 45;
        public static double OffsetAntenaX = 0;
        public static double OffsetAntenaY = 0;

        // Variables de Simulacion
        public static bool SimulatorContinue = true;    // true => Cunatinuo ; false => Instantaneo
        public static bool SimulatorAutoRef = true;     // true => Desaparece SI SE Aleja a distanciaPanelMaximo ; false => Reset con panel botton

        // Parametros del Guia Automatico
        public static double DistanceOutReference = 5;
        public static bool FilterSpeedZeroEnable = true;
        public static double SpeedUmbralMin = 0.5;

        // MACHINE TOOLS
        public static string MachineColorBar = "255-0-0";
        /// <summary>
        /// The three alpha fields have no initializer, so they are 0 until a load or a factory
        /// reset, which gives 1, 0.6 and 1.
        /// </summary>
        public static float MachineAlfaBar;
        public static string MachineColorTractor = "255-0-0";
        public static float MachineAlfaTractor;
        public static string MachineColorTriangle = "255-0-0";
        public static float MachineAlfaTriangle;

        //Directorios Fijos
        public static string PathWorks;
        public static string PathRunApplication;
        public static int iMenuDosisInc;

        /// <summary>
        /// Resets the settings to factory values in memory only; SaveToRegistry must be called to
        /// make them persist. Menu state, language, paths, drives, open file names and the lateral
        /// box layout are not touched here.
        /// </summary>
        public static void ValoresFabrica()
        {
            // Besides what the summary lists, these are left unchanged too: iCmPorLedF,
            // RangAplication0, IsSpeedManual, SpeedManual, HectareasAux, TypeOfGuie,
            // MakeFactoryDefault, ToUpdateApplication, ToRunGpsCar and the show and reference
            // flags of the app and job maps.
            TimerPatron = 100;
            TimerShp = 1;
            TimerRMCandVTG = 1;
            TimerBar = 5;
            // 3000 here matches the load's fallback for a zero value, not the 2000 initializer.
            TimerSaveMapshp = 3000;

            // SEEDS
            AnchoLaborSeed = 20;
            SeedSetPoint = 10;
            SeedSpeedMax = 10;
            SeedTolerance = 35;
            // The loop bounds 3 and 7 used here and in load and save must match the sizes of the
            // arrays they index.
            for (int i = 0; i < 3; i++)
            { SeedSensorEnable[i] = 0; }
            for (int i = 0; i < 3; i++)
            { SeedSensorConect[i] = 0; }
            SeedCountSensorForTest = 5;
            SeedGlobalTimeFailSeed = 49;
            SeedGlobalVolajeRealimentado = 128;
            SeedGlobalTiempoAnchoPulso = 23;
            SeedSpeedModoManual = false;
            SeedSpeedManual = 8.5f;
            SimuSeedAverageEnable = false;
            SeedEnableSirena = true;
            SeedMapRangeColor[0] = 16121856;
            SeedMapRangeColor[1] = 13135360;
            SeedMapRangeColor[2] = 16184832;
            SeedMapRangeColor[3] = 1742336;
            SeedMapRangeColor[4] = 220;
            SeedMapRangeColor[5] = 43740;
            SeedMapRangeColor[6] = 9226486;
            // The seven percentages mirror around entry 3, which is 0: 80, 40, 20, 0, 20, 40, 80.
            SeedMapRangePorcent[0] = 80;
            SeedMapRangePorcent[1] = 40;
            SeedMapRangePorcent[2] = 20;
            SeedMapRangePorcent[3] = 0;
            SeedMapRangePorcent[4] = 20;
            SeedMapRangePorcent[5] = 40;
            SeedMapRangePorcent[6] = 80;
            SeedTypeSeed = 0;
            AlarmSonoraTimerEnable = 6;
            // The factory value is true although the initializer is false.
            SeedEnableAutoMap = true;
            SeedTimerCheckColorMap = 6;
            TimerSaveMapshpSeed = 20;
            SeedPanelBarMainMaxByScreen = 22;
            SeedEnableChangeColor = true;
            SeedFerti1NumStart = 20;
            SeedFerti2NumStart = 40;

            // DSK keeps its current value when it is one of the two accepted values; any other
            // value, null included, becomes "1000". GetInfoFromRegistry applies the same rule.
            if ((DSK != "1000") && (DSK != "300"))
            {
                DSK = "1000";
            }

            //Parametros de Tiempo
            HoraToUpdateDevice = false;
            HoraAjusteGPS = -3;
            HoraAjusteDevice = 5;

            // VALORS DE FABRICA IN WIN32
            FactorPositionMachine = 70;
            ZoomPerimetro = 1;
            CenterRotationImagesPorcentY = 70;
            EnableInfoFabricante = false;
            EnableKeyOtherConf = false;
            EnableKeyFeedBack = false;
            EnableMenuEx = false;
            EnableInfoSaveFile = false;
            EnableInfoPortSeed = false;
            EnableKeyTestSensor = false;
            EnabledHectareas = true;
            ProInsPage = 0;
            DemoNumber = 1;
            MenuConfCliente = 0;
            TypeDosis = false;
            VariModeWorkSystem = ModeWorkSystem.OnlyGuide;    // Fijo
            VariTypeOfDoser = TypeOfDoser.Fertilizadora;
            // The factory value of manual mode is true while the initializer is false.
            VariIsModeManual = true;
            VariModoSetpointRpm = false;
            VariModoInfoRmp = false;
            VariDosisManual = 100;
            ColumnCriterioAplication0 = 1;
            ZoomMulti = 1;
            // 650 differs from the initializer (30) and from the load fallback for zero (1).
            Zoom = 650;

            SectionsToUse = false;
            SectionsEnablePaint = false;
            SectionsOverPorcent = 30;
            SectionsCount = 3;
            // All seven lengths are set to 5 even though SectionsCount is 3, so a later raise of
            // the count finds lengths already set.
            for (int i = 0; i < 7; i++)
            {
                SectionsLength[i] = 5;
            }

            EnabledMapJob = false;
            DesDistanceRectToPoint = 0.7f;
            DistanceMinimumTwoPoint = 1.6f;
            DistanceMaximumTwoPoint = 20f;
            ColorNoZolapado = "255-30-0";
            ColorPalygonInProcess = "255-30-0";
            FactorSolapamiento = 1;
            MapShpAlfa = 0.6f;
            TypeOfZolapamiento = 0;
            PercentageScreenAlfaH = 70;
            PercentageScreenAlfaV = 100;
            AlfaPositionY = 0;
            DesAngular = 120;

            // Guias de Lineas
            SoftTurnFactor = 0.25f;
            SoftTurnCount = 8;
            // 3 clears the load's 1e-10 threshold, so a saved factory value reads back unchanged.
            FactorAjusteDiscriminacion = 3;
            GrillaVisible = false;
            BanderasVisible = false;
            ZoomBandera = 0.05;
            ZoomAnchoPass = 0.2;
            ZoomNumberPass = 0.3;
            // 1200 against the 300 initializer; CountPass below likewise goes from 50 to 70.
            ExtendRectaAB = 1200;
            CountPass = 70;

            // Guias
            GuieCorrectionA = false;
            GuieCorrectionB = false;
            GuiaLineaAnchoLinea = 1;
            GuiaLineaZoomInfo = 1;
            GuiaLineaColorLinea = "255-30-15";
            GuiaCurvaAnchoLinea = 1;
            GuiaCurvaZoomInfo = 1;
            GuiaCurvaColorLinea = "255-30-15";
            GuiaHeadAnchoLinea = 1;
            GuiaHeadZoomInfo = 1;
            GuiaHeadColorLinea = "255-30-35";
            GuiaParallelAnchoLinea = 1;
            GuiaParallelZoomInfo = 1;
            GuiaParallelColorLinea = "255-30-40";
            UmbralHeadDistanceToRect = 0.7;
            // The factory head thresholds are 50 for the maximum and 2.5 for the minimum, while
            // the curve pair is 5 and 2.
            UmbralHeadDistanceToPointMax = 50;
            UmbralHeadDistanceToPointMin = 2.5;
            UmbralHeadGradesToRect = 18;
            UmbralCurveDistanceToRect = 0.7;
            UmbralCurveDistanceToPointMax = 5;
            UmbralCurveDistanceToPointMin = 2;
            UmbralCurveGradesToRect = 18;
            GuieModoA = false;
            GuieModoB = false;
            GuieModoC = false;
            GuieControlDoubleA = 7;
            GuieControlDoubleB = 1.8;
            GuieControlDoubleC = 50;

            // Antena
            PortAntenaNumber = "COM1";
            // 38400 for both antenna ports, where the initializers use 19200; the module port
            // stays at 19200.
            PortAntenaSpeed = 38400;
            PortAntenaNumberEx = "COM1";
            PortAntenaSpeedEx = 38400;

            // Module Lora
            PortModuleNumber = "COM5";
            PortModuleSpeed = 19200;

            // Average
            SpeedAverageCount = 5;
            GradesAverageCount = 3;

            // Barras
            TypeAntena = 0;	// 0 => General | 1 => Tope | -1 =>Zurda
            // Set to 20.5, while AnchoLaborSeed above is 20.
            AnchoLabor = 20.5;
            iApertura = 45;
            // True here against the false initializer.
            ModoTrabajoBarra = true;
            OffsetAntenaX = 0;
            OffsetAntenaY = 0;
            SimulatorContinue = true;
            SimulatorAutoRef = true;
            DistanceOutReference = 8;

            //Parametros de Guia Automatico
            FilterSpeedZeroEnable = true;
            // 0.12 against the 0.5 initializer.
            SpeedUmbralMin = 0.12;

            // MACHINE TOOLS
            MachineColorBar = "255-0-0";
            MachineAlfaBar = 1;
            // The tractor and triangle colours get "255-30-15" here, while the load fallback for
            // an empty value is "255-0-0".
            MachineColorTractor = "255-30-15";
            MachineAlfaTractor = 0.6f;
            MachineColorTriangle = "255-30-15";
            MachineAlfaTriangle = 1;
        }

        /// <summary>
        /// Parses "R-G-B" text into one packed integer with red in the high byte, e.g. "255-30-15"
        /// gives 255&lt;&lt;16 | 30&lt;&lt;8 | 15 = 16711680 + 7680 + 15 = 16719375. The text needs
        /// at least three dash-separated parts, or indexing throws; non-numeric parts make Convert
        /// throw.
        /// </summary>
        public static int ConvertStringColorToInt(string S)
        {
            string[] Sx;
            Sx = S.Split('-');
            return Convert.ToInt32(Sx[0]) << 16 | Convert.ToInt32(Sx[1]) << 8 | Convert.ToInt32(Sx[2]);
        }

        //Registro de win32
        public static void GetInfoFromRegistry()
        {
            // Each value is cast to string and then converted, so a missing value gives 0, false
            // or null, text that does not parse throws FormatException, and a value stored as a
            // non-string kind throws at the cast. Any of these ends the read early and lands in
            // the catch, which replaces all the factory-reset fields, not only the bad one.
            try
            {
                // The root is the HKEY_USERS hive, so the subkey path below is resolved against
                // it, not against the current user's hive.
                Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.Users;
                // OpenSubKey returns null when the key does not exist, so the first GetValue
                // throws and the catch block loads and writes the factory values; a first start on
                // a clean machine goes that way.
                rkey = rkey.OpenSubKey("SOFTWARE\\TorvoNix\\RenvaVioNew");
                // Variables de configuracion WIN32
                TimerPatron = Convert.ToInt32((string)rkey.GetValue("TimerPatronMs"));
                // Convert.ToInt32 returns 0 for a null string, so this check catches both a
                // missing value and a stored "0"; e.g. no "TimerPatronMs" gives 0, then 100.
                if (TimerPatron == 0)
                {
                    TimerPatron = 100;
                }
                // TimerShp is read again further down from the same name, and that later read is
                // the value it keeps after the load.
                TimerShp = Convert.ToInt32((string)rkey.GetValue("TimerShpMs"));
                if (TimerShp == 0)
                {
                    TimerShp = 1;
                }
                TimerRMCandVTG = Convert.ToInt32((string)rkey.GetValue("TimerRMCandVTGMs"));
                if (TimerRMCandVTG == 0)
                {
                    TimerRMCandVTG = 1;
                }
                TimerBar = Convert.ToInt32((string)rkey.GetValue("TimerBarMs"));
                if (TimerBar == 0)
                {
                    TimerBar = 5;
                }
                // A missing or zero value gives 3000, the same as ValoresFabrica.
                TimerSaveMapshp = Convert.ToInt32((string)rkey.GetValue("TimerSaveMapshp"));
                if (TimerSaveMapshp == 0)
                {
                    TimerSaveMapshp = 3000;
                }

                // SEEDS
                AnchoLaborSeed = Convert.ToSingle((string)rkey.GetValue("AnchoLaborSeed"));
                SeedSetPoint = Convert.ToSingle((string)rkey.GetValue("SeedSetPoint"));
                SeedSpeedMax = Convert.ToSingle((string)rkey.GetValue("SeedSpeedMax"));
                SeedTolerance = Convert.ToInt32((string)rkey.GetValue("SeedTolerance"));
                for (int i = 0; i < 3; i++)
                {
                    // Names are built by appending the index, e.g. i = 2 reads "SensorEnable2",
                    // matching the names SaveToRegistry builds.
                    SeedSensorEnable[i] = Convert.ToInt32((string)rkey.GetValue("SensorEnable" + Convert.ToString(i)));
                }
                for (int i = 0; i < 3; i++)
                {
                    SeedSensorConect[i] = Convert.ToInt32((string)rkey.GetValue("SensorConect" + Convert.ToString(i)));
                }

                SeedCountSensorForTest = Convert.ToInt32((string)rkey.GetValue("SeedCountSensorForTest"));

                SeedGlobalTimeFailSeed = Convert.ToInt32((string)rkey.GetValue("SeedGlobalTimeFailSeed"));
                SeedGlobalVolajeRealimentado = Convert.ToInt32((string)rkey.GetValue("SeedGlobalVolajeRealimentado"));
                SeedGlobalTiempoAnchoPulso = Convert.ToInt32((string)rkey.GetValue("SeedGlobalTiempoAnchoPulso"));
                // Convert.ToBoolean accepts "True" or "False" in any case, as written by
                // Convert.ToString(bool), and returns false for a null string.
                SeedSpeedModoManual = Convert.ToBoolean((string)rkey.GetValue("SeedSpeedModoManual"));
                SeedSpeedManual = Convert.ToSingle((string)rkey.GetValue("SeedSpeedManual"));

                for (int i = 0; i < 7; i++)
                {
                    // i.ToString() here and Convert.ToString(i) in the save give the same digits,
                    // so the names match.
                    SeedMapRangePorcent[i] = Convert.ToInt32((string)rkey.GetValue("SeedMapRangePorcent" + i.ToString()));
                }
                for (int i = 0; i < 7; i++)
                {
                    SeedMapRangeColor[i] = Convert.ToInt32((string)rkey.GetValue("SeedMapRangeColor" + i.ToString()));
                }

                SimuSeedAverageEnable = Convert.ToBoolean((string)rkey.GetValue("SimuSeedAverageEnable"));
                SeedEnableSirena = Convert.ToBoolean((string)rkey.GetValue("SeedEnableSirena"));
                SeedTypeSeed = Convert.ToInt32((string)rkey.GetValue("SeedTypeSeed"));
                AlarmSonoraTimerEnable = Convert.ToInt32((string)rkey.GetValue("AlarmSonoraTimerEnable"));
                SeedEnableAutoMap = Convert.ToBoolean((string)rkey.GetValue("SeedEnableAutoMap"));
                SeedTimerCheckColorMap = Convert.ToInt32((string)rkey.GetValue("SeedTimerCheckColorMap"));
                TimerSaveMapshpSeed = Convert.ToInt32((string)rkey.GetValue("TimerSaveMapshpSeed"));
                SeedPanelBarMainMaxByScreen = Convert.ToInt32((string)rkey.GetValue("SeedPanelBarMainMaxByScreen"));
                // A zero count would leave no bars on screen, so a missing value becomes 22.
                if (SeedPanelBarMainMaxByScreen == 0)
                {
                    SeedPanelBarMainMaxByScreen = 22;
                }
                SeedEnableChangeColor = Convert.ToBoolean((string)rkey.GetValue("SeedEnableChangeColor"));
                SeedFerti1NumStart = Convert.ToInt32((string)rkey.GetValue("SeedFerti1NumStart"));
                SeedFerti2NumStart = Convert.ToInt32((string)rkey.GetValue("SeedFerti2NumStart"));
                // The value is stored under the name "Smart", not under the field's name.
                DSK = (string)rkey.GetValue("Smart");
                if ((DSK != "1000") && (DSK != "300"))
                {
                    DSK = "1000";
                }

                // HORA DE UPDATES
                HoraToUpdateDevice = Convert.ToBoolean((string)rkey.GetValue("HoraToUpdateDevice"));
                HoraAjusteGPS = Convert.ToDouble((string)rkey.GetValue("HoraAjusteGPS"));
                HoraAjusteDevice = Convert.ToDouble((string)rkey.GetValue("HoraAjusteDevice"));
                MakeFactoryDefault = Convert.ToBoolean((string)rkey.GetValue("MakeFactoryDefault"));

                FactorPositionMachine = Convert.ToInt32((string)rkey.GetValue("FactorPositionMachine"));
                // This uses the object overload with no string cast, so a value stored as a number
                // also converts; a null result still gives 0 and then 1.
                ZoomPerimetro = Convert.ToDouble(rkey.GetValue("ZoomPerimetro"));
                if (ZoomPerimetro == 0)
                {
                    ZoomPerimetro = 1;
                }
                PathRunApplication = (string)rkey.GetValue("RunPath");
                // A missing or empty run path falls back to a fixed folder name.
                if ((PathRunApplication == string.Empty) || (PathRunApplication == null))
                {
                    PathRunApplication = "md090-Module";
                }
                DriveUSB = (string)rkey.GetValue("UsbDrive");
                // Empty and null are both replaced; any other text, even one without a colon, is
                // kept.
                if ((DriveUSB == string.Empty) || (DriveUSB == null))
                {
                    DriveUSB = "E:";
                }
                DriveSD = (string)rkey.GetValue("SDDrive");
                if ((DriveSD == string.Empty) || (DriveSD == null))
                {
                    DriveSD = "D:";
                }
                ToUpdateApplication = Convert.ToBoolean((string)rkey.GetValue("ToUpdateApplication"));
                ToRunGpsCar = Convert.ToBoolean((string)rkey.GetValue("ToRunGpsCar"));
                // Idioma is taken as stored, with no range check, and a missing value gives 0.
                Idioma = Convert.ToInt32((string)rkey.GetValue("Idioma"));
                CenterRotationImagesPorcentY = Convert.ToInt32((string)rkey.GetValue("CenterRotationImagesPorcentY"));
                EnableInfoFabricante = Convert.ToBoolean((string)rkey.GetValue("EnableInfoFabricante"));
                EnableKeyOtherConf = Convert.ToBoolean((string)rkey.GetValue("EnableKeyOtherConf"));
                EnableKeyFeedBack = Convert.ToBoolean((string)rkey.GetValue("EnableKeyFeedBack"));
                EnableMenuEx = Convert.ToBoolean((string)rkey.GetValue("EnableMenuEx"));
                EnableInfoSaveFile = Convert.ToBoolean((string)rkey.GetValue("EnableInfoSaveFile"));
                EnableInfoPortSeed = Convert.ToBoolean((string)rkey.GetValue("EnableInfoPortSeed"));
                EnableKeyTestSensor = Convert.ToBoolean((string)rkey.GetValue("EnableKeyTestSensor"));
                DemoNumber = Convert.ToInt32((string)rkey.GetValue("DemoNumber"));
                // Only demo numbers 1 to 5 are accepted; 0 (which includes a missing value) and
                // anything above 5 fall back to 1. Negative values are kept.
                if ((DemoNumber == 0) || (DemoNumber > 5))
                {
                    DemoNumber = 1;
                }
                EnabledHectareas = Convert.ToBoolean((string)rkey.GetValue("EnabledHectareas"));
                ProInsPage = Convert.ToInt32((string)rkey.GetValue("ProInsPage"));
                MenuConfCliente = Convert.ToInt32((string)rkey.GetValue("MenuConfCliente"));
                // The last two digits of each name are row then column, e.g.
                // "MenuInfoLateralBox12" fills [1, 2].
                MenuInfoLateralBox[0, 0] = Convert.ToInt32((string)rkey.GetValue("MenuInfoLateralBox00"));
                MenuInfoLateralBox[0, 1] = Convert.ToInt32((string)rkey.GetValue("MenuInfoLateralBox01"));
                MenuInfoLateralBox[0, 2] = Convert.ToInt32((string)rkey.GetValue("MenuInfoLateralBox02"));
                MenuInfoLateralBox[1, 0] = Convert.ToInt32((string)rkey.GetValue("MenuInfoLateralBox10"));
                MenuInfoLateralBox[1, 1] = Convert.ToInt32((string)rkey.GetValue("MenuInfoLateralBox11"));
                MenuInfoLateralBox[1, 2] = Convert.ToInt32((string)rkey.GetValue("MenuInfoLateralBox12"));
                MenuInfoLateralSelect = Convert.ToInt32((string)rkey.GetValue("MenuInfoLateralSelect"));
                iMenuTrenDosisAcual = Convert.ToInt32((string)rkey.GetValue("iMenuTrenDosisAcual"));
                // Only three of the four iMenuInferior entries are read; entry 3 keeps its value.
                iMenuInferior[0] = Convert.ToInt32((string)rkey.GetValue("iMenuInferior0"));
                iMenuInferior[1] = Convert.ToInt32((string)rkey.GetValue("iMenuInferior1"));
                iMenuInferior[2] = Convert.ToInt32((string)rkey.GetValue("iMenuInferior2"));
                TypeDosis = Convert.ToBoolean((string)rkey.GetValue("TypeDosis"));
                SpeedAverageCount = Convert.ToInt32((string)rkey.GetValue("SpeedAverageCount"));
                // The enums are stored as their byte value and cast back without a range check, so
                // any stored number from 0 to 255 is accepted; numbers outside that range make
                // Convert.ToByte throw.
                VariModeWorkSystem = (ModeWorkSystem)Convert.ToByte((string)rkey.GetValue("VariModeWorkSystem"));
                VariTypeOfDoser = (TypeOfDoser)Convert.ToByte((string)rkey.GetValue("VariTypeOfDoser"));
                // The registry name differs from the field name; load and save both use
                // "ColumnCriterioUpdate0" and must stay in step.
                ColumnCriterioAplication0 = Convert.ToInt32((string)rkey.GetValue("ColumnCriterioUpdate0"));
                VariModoSetpointRpm = Convert.ToBoolean((string)rkey.GetValue("VariModoSetpointRpm"));
                VariModoInfoRmp = Convert.ToBoolean((string)rkey.GetValue("VariModoInfoRmp"));
                VariDosisManual = Convert.ToSingle((string)rkey.GetValue("VariDosisManual"));
                // Through the object overload a missing value gives false, not the true
                // initializer, and the same holds for the two flags after FileToApp.
                ShpAppShowText = Convert.ToBoolean(rkey.GetValue("ShpAppShowText"));
                // No fallback: FileToApp is null when the value is missing.
                FileToApp = (string)rkey.GetValue("FileToApp");
                ShpAppToReferenceMap = Convert.ToBoolean(rkey.GetValue("ShpAppToReferenceMap"));
                EnabledShowApp = Convert.ToBoolean(rkey.GetValue("EnabledShowApp"));
                // Eight values, "RangAplication0" to "RangAplication7", one per entry of
                // RangAplication0.
                for (int i = 0; i < 8; i++)
                {
                    RangAplication0[i] = Convert.ToDouble((string)rkey.GetValue("RangAplication" + Convert.ToString(i)));
                }
                ZoomMulti = Convert.ToDouble((string)rkey.GetValue("ZoomMulti"));
                // This second read of "TimerShpMs" replaces the value checked above and has no
                // zero fallback, so a stored or missing 0 stays 0.
                TimerShp = Convert.ToInt32((string)rkey.GetValue("TimerShpMs"));
                // The fallback here is 1, not the factory 650.
                Zoom = Convert.ToDouble(rkey.GetValue("Zoom"));
                if (Zoom == 0)
                {
                    Zoom = 1;
                }
                VariIsModeManual = Convert.ToBoolean((string)rkey.GetValue("VariIsModeManual"));
                IsOpenFileAplication = Convert.ToBoolean((string)rkey.GetValue("IsOpenFileAplication"));
                IsOpenFileAplicationSave = Convert.ToBoolean((string)rkey.GetValue("IsOpenFileAplicationSave"));

                // The guide type is stored as its int value and cast back unchecked.
                TypeOfGuie = (TypesPoint.TypeCuves)Convert.ToInt32((string)rkey.GetValue("TypeOfGuie"));
                SectionsToUse = Convert.ToBoolean((string)rkey.GetValue("SectionsToUse"));
                SectionsEnablePaint = Convert.ToBoolean((string)rkey.GetValue("SectionsEnablePaint"));
                SectionsOverPorcent = Convert.ToSingle((string)rkey.GetValue("SectionsOverPorcent"));
                // SectionsCount is taken as stored, with no check against the seven section
                // lengths.
                SectionsCount = Convert.ToInt32((string)rkey.GetValue("SectionsCount"));
                for (int i = 0; i < 7; i++)
                {
                    SectionsLength[i] = Convert.ToSingle((string)rkey.GetValue("SectionsLength" + Convert.ToString(i)));
                }
                DesDistanceRectToPoint = Convert.ToSingle((string)rkey.GetValue("DesDistanceRectToPoint"));
                // Both distances use the object overload, so a missing value gives 0.
                DistanceMinimumTwoPoint = Convert.ToSingle(rkey.GetValue("DistanceMinimumTwoPoint"));
                DistanceMaximumTwoPoint = Convert.ToSingle(rkey.GetValue("DistanceMaximumTwoPoint"));
                EnabledMapJob = Convert.ToBoolean((string)rkey.GetValue("EnabledMapJob"));
                IsOpenFileJobSave = Convert.ToBoolean((string)rkey.GetValue("IsOpenFileJobSave"));
                IsOpenFileJob = Convert.ToBoolean((string)rkey.GetValue("IsOpenFileJob"));
                // FileToJob is null when the value is missing.
                FileToJob = (string)rkey.GetValue("FileToJob");
                ShpJobToReferenceToGps = Convert.ToBoolean(rkey.GetValue("ShpJobToReferenceToGps"));
                EnabledShowJob = Convert.ToBoolean(rkey.GetValue("EnabledShowJob"));

                // For these two colours only empty or null is replaced; the three-part check used
                // for the guide-line colours is not applied.
                ColorNoZolapado = (string)rkey.GetValue("ColorNoZolapado");
                if ((ColorNoZolapado == string.Empty) || (ColorNoZolapado == null))
                {
                    ColorNoZolapado = "255-0-0";
                }
                ColorPalygonInProcess = (string)rkey.GetValue("ColorPalygonInProcess");
                if ((ColorPalygonInProcess == string.Empty) || (ColorPalygonInProcess == null))
                {
                    ColorPalygonInProcess = "255-0-0";
                }
                // Zero here means missing; a zero factor is replaced by 1.
                FactorSolapamiento = (float)Convert.ToDouble(rkey.GetValue("FactorSolapamiento"));
                if (FactorSolapamiento == 0f)
                {
                    FactorSolapamiento = 1f;
                }
                // A missing alpha reads as 0.
                MapShpAlfa = Convert.ToSingle((string)rkey.GetValue("MapShpAlfa"));
                TypeOfZolapamiento = Convert.ToInt32((string)rkey.GetValue("TypeOfZolapamiento"));
                PercentageScreenAlfaH = Convert.ToInt32((string)rkey.GetValue("PercentageScreenAlfaH"));
                PercentageScreenAlfaV = Convert.ToInt32((string)rkey.GetValue("PercentageScreenAlfaV"));
                AlfaPositionY = Convert.ToInt32((string)rkey.GetValue("AlfaPositionY"));
                DesAngular = Convert.ToDouble((string)rkey.GetValue("DesAngular"));

                // Guias de Lineas
                SoftTurnFactor = Convert.ToSingle((string)rkey.GetValue("SoftTurnFactor"));
                SoftTurnCount = Convert.ToInt32((string)rkey.GetValue("SoftTurnCount"));
                FactorAjusteDiscriminacion = Convert.ToDouble((string)rkey.GetValue("FactorAjusteDiscriminacion"));
                // The threshold catches zero, a missing value and negatives alike, so the factor
                // is always positive after loading.
                if (FactorAjusteDiscriminacion < 1e-10)
                {
                    FactorAjusteDiscriminacion = 1;
                }
                GrillaVisible = Convert.ToBoolean((string)rkey.GetValue("GrillaVisible"));
                ZoomBandera = Convert.ToDouble((string)rkey.GetValue("ZoomBandera"));
                BanderasVisible = Convert.ToBoolean((string)rkey.GetValue("BanderasVisible"));
                ZoomNumberPass = Convert.ToDouble(rkey.GetValue("ZoomNumberPass"));
                ZoomAnchoPass = Convert.ToDouble((string)rkey.GetValue("ZoomAnchoPass"));
                // Object overload for the pass count and line extension; a missing value gives 0.
                CountPass = Convert.ToInt32(rkey.GetValue("CountPass"));
                ExtendRectaAB = Convert.ToDouble(rkey.GetValue("ExtendRectaAB"));
                // Guias
                GuieCorrectionA = Convert.ToBoolean((string)rkey.GetValue("GuieCorrectionA"));
                GuieCorrectionB = Convert.ToBoolean((string)rkey.GetValue("GuieCorrectionB"));
                GuiaLineaAnchoLinea = Convert.ToDouble(rkey.GetValue("GuiaLineaAnchoLinea"));
                GuiaLineaZoomInfo = Convert.ToDouble(rkey.GetValue("GuiaLineaZoomInfo"));
                GuiaLineaColorLinea = (string)rkey.GetValue("GuiaLineaColorLinea");
                // The three-part check keeps this colour usable by ConvertStringColorToInt, which
                // reads parts 0 to 2 without checking the count.
                if ((GuiaLineaColorLinea == string.Empty) || (GuiaLineaColorLinea == null) || (GuiaLineaColorLinea.Split('-').Length != 3))
                {
                    GuiaLineaColorLinea = "255-0-0";
                }
                GuiaCurvaAnchoLinea = Convert.ToDouble(rkey.GetValue("GuiaCurvaAnchoLinea"));
                GuiaCurvaZoomInfo = Convert.ToDouble(rkey.GetValue("GuiaCurvaZoomInfo"));
                GuiaCurvaColorLinea = (string)rkey.GetValue("GuiaCurvaColorLinea");
                if ((GuiaCurvaColorLinea == string.Empty) || (GuiaCurvaColorLinea == null) || (GuiaCurvaColorLinea.Split('-').Length != 3))
                {
                    GuiaCurvaColorLinea = "255-0-0";
                }
                GuiaHeadAnchoLinea = Convert.ToDouble(rkey.GetValue("GuiaHeadAnchoLinea"));
                GuiaHeadZoomInfo = Convert.ToDouble(rkey.GetValue("GuiaHeadZoomInfo"));
                GuiaHeadColorLinea = (string)rkey.GetValue("GuiaHeadColorLinea");
                if ((GuiaHeadColorLinea == string.Empty) || (GuiaHeadColorLinea == null) || (GuiaHeadColorLinea.Split('-').Length != 3))
                {
                    GuiaHeadColorLinea = "255-0-0";
                }
                GuiaParallelAnchoLinea = Convert.ToDouble(rkey.GetValue("GuiaParallelAnchoLinea"));
                GuiaParallelZoomInfo = Convert.ToDouble(rkey.GetValue("GuiaParallelZoomInfo"));
                GuiaParallelColorLinea = (string)rkey.GetValue("GuiaParallelColorLinea");
                if ((GuiaParallelColorLinea == string.Empty) || (GuiaParallelColorLinea == null) || (GuiaParallelColorLinea.Split('-').Length != 3))
                {
                    GuiaParallelColorLinea = "255-0-0";
                }
                UmbralCurveDistanceToRect = Convert.ToDouble((string)rkey.GetValue("UmbralCurveDistanceToRect"));
                UmbralCurveDistanceToPointMax = Convert.ToDouble((string)rkey.GetValue("UmbralCurveDistanceToPointMax"));
                UmbralCurveDistanceToPointMin = Convert.ToDouble((string)rkey.GetValue("UmbralCurveDistanceToPointMin"));
                UmbralCurveGradesToRect = Convert.ToDouble((string)rkey.GetValue("UmbralCurveGradesToRect"));
                UmbralHeadDistanceToRect = Convert.ToDouble((string)rkey.GetValue("UmbralHeadDistanceToRect"));
                UmbralHeadDistanceToPointMax = Convert.ToDouble((string)rkey.GetValue("UmbralHeadDistanceToPointMax"));
                UmbralHeadDistanceToPointMin = Convert.ToDouble((string)rkey.GetValue("UmbralHeadDistanceToPointMin"));
                UmbralHeadGradesToRect = Convert.ToDouble((string)rkey.GetValue("UmbralHeadGradesToRect"));
                GuieModoA = Convert.ToBoolean((string)rkey.GetValue("GuieModoA"));
                GuieModoB = Convert.ToBoolean((string)rkey.GetValue("GuieModoB"));
                GuieModoC = Convert.ToBoolean((string)rkey.GetValue("GuieModoC"));
                GuieControlDoubleA = Convert.ToDouble((string)rkey.GetValue("GuieControlDoubleA"));
                GuieControlDoubleB = Convert.ToDouble((string)rkey.GetValue("GuieControlDoubleB"));
                GuieControlDoubleC = Convert.ToDouble((string)rkey.GetValue("GuieControlDoubleC"));

                // Antena
                PortAntenaNumber = (string)rkey.GetValue("PortAntenaNumber");
                PortAntenaSpeed = Convert.ToInt32((string)rkey.GetValue("PortAntenaSpeed"));
                PortAntenaNumberEx = (string)rkey.GetValue("PortAntenaNumberEx");
                PortAntenaSpeedEx = Convert.ToInt32((string)rkey.GetValue("PortAntenaSpeedEx"));

                // Module Lora
                PortModuleNumber = (string)rkey.GetValue("PortModuleNumber");
                PortModuleSpeed = Convert.ToInt32((string)rkey.GetValue("PortModuleSpeed"));

                // Average
                TimerBar = Convert.ToInt32((string)rkey.GetValue("TimerBarMs"));
                GradesAverageCount = Convert.ToInt32(rkey.GetValue("GradesAverageCount"));

                // Valores Fijos
                HectareasAux = Convert.ToDouble((string)rkey.GetValue("HectareasAux"));
                ModoTrabajoBarra = Convert.ToBoolean((string)rkey.GetValue("ModoTrabajoBarra"));
                AnchoLabor = Convert.ToDouble((string)rkey.GetValue("AnchoLabor"));
                IsSpeedManual = Convert.ToBoolean((string)rkey.GetValue("IsSpeedManual"));
                SpeedManual = Convert.ToDouble((string)rkey.GetValue("SpeedManual"));

                iCmPorLedF = Convert.ToInt32((string)rkey.GetValue("iCmPorLedF"));
                iApertura = Convert.ToInt32((string)rkey.GetValue("iApertura"));
                // No range check; any stored integer is kept.
                TypeAntena = Convert.ToInt32((string)rkey.GetValue("TypeAntena"));
                OffsetAntenaX = Convert.ToDouble((string)rkey.GetValue("OffsetAntenaX"));
                OffsetAntenaY = Convert.ToDouble((string)rkey.GetValue("OffsetAntenaY"));
                SimulatorContinue = Convert.ToBoolean((string)rkey.GetValue("SimulatorContinue"));
                SimulatorAutoRef = Convert.ToBoolean((string)rkey.GetValue("SimulatorAutoRef"));
                DistanceOutReference = Convert.ToDouble((string)rkey.GetValue("DistanceOutReference"));
                FilterSpeedZeroEnable = Convert.ToBoolean((string)rkey.GetValue("FilterSpeedZeroEnable"));
                SpeedUmbralMin = Convert.ToDouble((string)rkey.GetValue("SpeedUmbralMin"));

                // MACHINE TOOLS
                MachineAlfaBar = Convert.ToSingle((string)rkey.GetValue("MachineAlfaBar"));
                // The empty fallback is "255-0-0" for all three machine colours, while
                // ValoresFabrica gives the tractor and triangle "255-30-15".
                MachineColorBar = (string)rkey.GetValue("MachineColorBar");
                if ((MachineColorBar == string.Empty) || (MachineColorBar == null))
                {
                    MachineColorBar = "255-0-0";
                }
                MachineAlfaTractor = Convert.ToSingle((string)rkey.GetValue("MachineAlfaTractor"));
                MachineColorTractor = (string)rkey.GetValue("MachineColorTractor");
                if ((MachineColorTractor == string.Empty) || (MachineColorTractor == null))
                {
                    MachineColorTractor = "255-0-0";
                }
                MachineAlfaTriangle = Convert.ToSingle((string)rkey.GetValue("MachineAlfaTriangle"));
                MachineColorTriangle = (string)rkey.GetValue("MachineColorTriangle");
                if ((MachineColorTriangle == string.Empty) || (MachineColorTriangle == null))
                {
                    MachineColorTriangle = "255-0-0";
                }

                // The key is closed only on the success path.
                rkey.Close();
            }
            catch
            {
                // The message is built first but shown only after the reset and the write below.
                CMensajeOK Mensaje = new CMensajeOK("Base de Datos Windows", "Problema de Lectura BD => Se cargan Valores " + System.Environment.NewLine + "de Fabrica y se Inicilizan");
                // Defaults are written back before the dialog is shown, so the next start reads a
                // complete key even if the operator never closes the message.
                ValoresFabrica();
                // If this write fails, its own failure dialog appears before the read message.
                SaveToRegistry();
                Mensaje.ShowDialog();
                Mensaje.Dispose();
            }
        }

        /// <summary>
        /// Writes every setting as text under the same subkey, creating it when absent. Numbers go
        /// through Convert.ToString with the current culture, the same culture the load parses
        /// with, so decimal values read back as written when the regional settings are unchanged.
        /// </summary>
        public static void SaveToRegistry()
        {
            // Each field is written as text so that GetInfoFromRegistry can read it back with its
            // string cast and Convert.
            try
            {
                Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.Users;
                // CreateSubKey opens the key if it already exists, so existing values are
                // overwritten name by name and names not written here are left in place.
                rkey = rkey.CreateSubKey("SOFTWARE\\TorvoNix\\RenvaVioNew");
                // Names here must match those in GetInfoFromRegistry character for character; a
                // mismatch reads back as missing and becomes 0, false or null.
                rkey.SetValue("TimerPatronMs", Convert.ToString(TimerPatron));
                rkey.SetValue("TimerShpMs", Convert.ToString(TimerShp));
                rkey.SetValue("TimerRMCandVTGMs", Convert.ToString(TimerRMCandVTG));
                rkey.SetValue("TimerBarMs", Convert.ToString(TimerBar));
                rkey.SetValue("TimerSaveMapshp", Convert.ToString(TimerSaveMapshp));

                rkey.SetValue("AnchoLaborSeed", Convert.ToString(AnchoLaborSeed));
                rkey.SetValue("SeedSetPoint", Convert.ToString(SeedSetPoint));
                rkey.SetValue("SeedSpeedMax", Convert.ToString(SeedSpeedMax));
                rkey.SetValue("SeedTolerance", Convert.ToString(SeedTolerance));
                for (int i = 0; i < 3; i++)
                {
                    // Builds "SensorEnable0" to "SensorEnable2", the same names the load reads.
                    rkey.SetValue("SensorEnable" + Convert.ToString(i), Convert.ToString(SeedSensorEnable[i]));
                }
                for (int i = 0; i < 3; i++)
                {
                    rkey.SetValue("SensorConect" + Convert.ToString(i), Convert.ToString(SeedSensorConect[i]));
                }
                rkey.SetValue("SeedCountSensorForTest", Convert.ToString(SeedCountSensorForTest));
                rkey.SetValue("SeedGlobalTimeFailSeed", Convert.ToString(SeedGlobalTimeFailSeed));
                rkey.SetValue("SeedGlobalVolajeRealimentado", Convert.ToString(SeedGlobalVolajeRealimentado));
                rkey.SetValue("SeedGlobalTiempoAnchoPulso", Convert.ToString(SeedGlobalTiempoAnchoPulso));
                // Booleans are written as "True" or "False", which Convert.ToBoolean reads back.
                rkey.SetValue("SeedSpeedModoManual", Convert.ToString(SeedSpeedModoManual));
                rkey.SetValue("SeedSpeedManual", Convert.ToString(SeedSpeedManual));
                for (int i = 0; i < 7; i++)
                {
                    rkey.SetValue("SeedMapRangePorcent" + Convert.ToString(i), Convert.ToString(SeedMapRangePorcent[i]));
                }
                for (int i = 0; i < 7; i++)
                {
                    rkey.SetValue("SeedMapRangeColor" + Convert.ToString(i), Convert.ToString(SeedMapRangeColor[i]));
                }
                rkey.SetValue("SimuSeedAverageEnable", Convert.ToString(SimuSeedAverageEnable));
                rkey.SetValue("SeedEnableSirena", Convert.ToString(SeedEnableSirena));
                rkey.SetValue("SeedTypeSeed", Convert.ToString(SeedTypeSeed));
                rkey.SetValue("AlarmSonoraTimerEnable", Convert.ToString(AlarmSonoraTimerEnable));
                rkey.SetValue("SeedEnableAutoMap", Convert.ToString(SeedEnableAutoMap));
                rkey.SetValue("SeedTimerCheckColorMap", Convert.ToString(SeedTimerCheckColorMap));
                rkey.SetValue("TimerSaveMapshpSeed", Convert.ToString(TimerSaveMapshpSeed));
                rkey.SetValue("SeedPanelBarMainMaxByScreen", Convert.ToString(SeedPanelBarMainMaxByScreen));
                rkey.SetValue("SeedEnableChangeColor", Convert.ToString(SeedEnableChangeColor));

                // After a load or a factory reset DSK is "1000" or "300", so one of those two is
                // written.
                rkey.SetValue("Smart", Convert.ToString(DSK));

                rkey.SetValue("HoraToUpdateDevice", Convert.ToString(HoraToUpdateDevice));
                rkey.SetValue("HoraAjusteGPS", Convert.ToString(HoraAjusteGPS));
                rkey.SetValue("HoraAjusteDevice", Convert.ToString(HoraAjusteDevice));
                rkey.SetValue("MakeFactoryDefault", Convert.ToString(MakeFactoryDefault));

                rkey.SetValue("FactorPositionMachine", Convert.ToString(FactorPositionMachine));
                rkey.SetValue("ZoomPerimetro", Convert.ToString(ZoomPerimetro));
                // SetValue does not accept a null value, so a null path is written as an empty
                // string, which the load turns back into the fixed folder name.
                rkey.SetValue("RunPath", PathRunApplication ?? "");
                // Drive text is written as is; the load replaces an empty value with "E:" or "D:".
                rkey.SetValue("UsbDrive", Convert.ToString(DriveUSB));
                rkey.SetValue("SDDrive", Convert.ToString(DriveSD));
                rkey.SetValue("ToUpdateApplication", Convert.ToString(ToUpdateApplication));
                rkey.SetValue("ToRunGpsCar", Convert.ToString(ToRunGpsCar));

                rkey.SetValue("Idioma", Convert.ToString(Idioma));
                rkey.SetValue("CenterRotationImagesPorcentY", Convert.ToString(CenterRotationImagesPorcentY));
                rkey.SetValue("EnableInfoFabricante", Convert.ToString(EnableInfoFabricante));
                rkey.SetValue("EnableKeyOtherConf", Convert.ToString(EnableKeyOtherConf));
                rkey.SetValue("EnableKeyFeedBack", Convert.ToString(EnableKeyFeedBack));
                rkey.SetValue("EnableMenuEx", Convert.ToString(EnableMenuEx));
                rkey.SetValue("EnableInfoSaveFile", Convert.ToString(EnableInfoSaveFile));
                rkey.SetValue("EnableInfoPortSeed", Convert.ToString(EnableInfoPortSeed));
                // Order of writes does not matter, since every value is looked up by name.
                rkey.SetValue("SeedFerti1NumStart", Convert.ToString(SeedFerti1NumStart));
                rkey.SetValue("SeedFerti2NumStart", Convert.ToString(SeedFerti2NumStart));
                rkey.SetValue("EnableKeyTestSensor", Convert.ToString(EnableKeyTestSensor));
                rkey.SetValue("DemoNumber", Convert.ToString(DemoNumber));
                rkey.SetValue("EnabledHectareas", Convert.ToString(EnabledHectareas));
                rkey.SetValue("ProInsPage", Convert.ToString(ProInsPage));
                rkey.SetValue("MenuConfCliente", Convert.ToString(MenuConfCliente));
                // Row and column digits in the name match the load, e.g. [1, 2] goes to
                // "MenuInfoLateralBox12".
                rkey.SetValue("MenuInfoLateralBox00", Convert.ToString(MenuInfoLateralBox[0, 0]));
                rkey.SetValue("MenuInfoLateralBox01", Convert.ToString(MenuInfoLateralBox[0, 1]));
                rkey.SetValue("MenuInfoLateralBox02", Convert.ToString(MenuInfoLateralBox[0, 2]));
                rkey.SetValue("MenuInfoLateralBox10", Convert.ToString(MenuInfoLateralBox[1, 0]));
                rkey.SetValue("MenuInfoLateralBox11", Convert.ToString(MenuInfoLateralBox[1, 1]));
                rkey.SetValue("MenuInfoLateralBox12", Convert.ToString(MenuInfoLateralBox[1, 2]));
                rkey.SetValue("MenuInfoLateralSelect", Convert.ToString(MenuInfoLateralSelect));
                rkey.SetValue("iMenuTrenDosisAcual", Convert.ToString(iMenuTrenDosisAcual));
                // Only entries 0 to 2 are written, matching the load.
                rkey.SetValue("iMenuInferior0", Convert.ToString(iMenuInferior[0]));
                rkey.SetValue("iMenuInferior1", Convert.ToString(iMenuInferior[1]));
                rkey.SetValue("iMenuInferior2", Convert.ToString(iMenuInferior[2]));
                rkey.SetValue("TypeDosis", Convert.ToString(TypeDosis));
                // Written as the byte value of the enum so the load can parse it with
                // Convert.ToByte.
                rkey.SetValue("VariModeWorkSystem", Convert.ToString((byte)VariModeWorkSystem));
                rkey.SetValue("VariTypeOfDoser", Convert.ToString((byte)VariTypeOfDoser));
                rkey.SetValue("VariIsModeManual", Convert.ToString(VariIsModeManual));
                rkey.SetValue("VariModoSetpointRpm", Convert.ToString(VariModoSetpointRpm));
                rkey.SetValue("VariModoInfoRmp", Convert.ToString(VariModoInfoRmp));
                rkey.SetValue("VariDosisManual", Convert.ToString(VariDosisManual));
                rkey.SetValue("ColumnCriterioUpdate0", Convert.ToString(ColumnCriterioAplication0));
                rkey.SetValue("IsOpenFileAplication", Convert.ToString(IsOpenFileAplication));
                rkey.SetValue("IsOpenFileAplicationSave", Convert.ToString(IsOpenFileAplicationSave));
                // Null is written as "", so after a save and load the name is "" rather than null.
                rkey.SetValue("FileToApp", FileToApp ?? "");
                rkey.SetValue("ShpAppShowText", Convert.ToString(ShpAppShowText));
                rkey.SetValue("ShpAppToReferenceMap", Convert.ToString(ShpAppToReferenceMap));
                rkey.SetValue("EnabledShowApp", Convert.ToString(EnabledShowApp));
                // The loop reads eight entries, matching the length of RangAplication0.
                for (int i = 0; i < 8; i++)
                {
                    rkey.SetValue("RangAplication" + Convert.ToString(i), Convert.ToString(RangAplication0[i]));
                }

                rkey.SetValue("ZoomMulti", Convert.ToString(ZoomMulti));
                // "TimerShpMs" was written earlier with the same value; the second write leaves
                // one entry.
                rkey.SetValue("TimerShpMs", Convert.ToString(TimerShp));
                rkey.SetValue("Zoom", Convert.ToString(Zoom));

                // Written as the int value, which the load casts back to the enum.
                rkey.SetValue("TypeOfGuie", Convert.ToString((int)TypeOfGuie));
                rkey.SetValue("SectionsToUse", Convert.ToString(SectionsToUse));
                rkey.SetValue("SectionsEnablePaint", Convert.ToString(SectionsEnablePaint));
                rkey.SetValue("SectionsOverPorcent", Convert.ToString(SectionsOverPorcent));
                rkey.SetValue("SectionsCount", Convert.ToString(SectionsCount));
                for (int i = 0; i < 7; i++)
                {
                    rkey.SetValue("SectionsLength" + Convert.ToString(i), Convert.ToString(SectionsLength[i]));
                }
                rkey.SetValue("IsOpenFileJobSave", Convert.ToString(IsOpenFileJobSave));
                rkey.SetValue("IsOpenFileJob", Convert.ToString(IsOpenFileJob));
                // Null is written as "", matching FileToApp.
                rkey.SetValue("FileToJob", FileToJob ?? "");
                rkey.SetValue("EnabledShowJob", Convert.ToString(EnabledShowJob));
                rkey.SetValue("ShpJobToReferenceToGps", Convert.ToString(ShpJobToReferenceToGps));
                rkey.SetValue("EnabledMapJob", Convert.ToString(EnabledMapJob));
                rkey.SetValue("DistanceMinimumTwoPoint", Convert.ToString(DistanceMinimumTwoPoint));
                rkey.SetValue("DistanceMaximumTwoPoint", Convert.ToString(DistanceMaximumTwoPoint));
                rkey.SetValue("DesDistanceRectToPoint", Convert.ToString(DesDistanceRectToPoint));
                // The colour text is written unchanged, so any "R-G-B" text in memory reads back
                // the same.
                rkey.SetValue("ColorNoZolapado", Convert.ToString(ColorNoZolapado));
                rkey.SetValue("ColorPalygonInProcess", Convert.ToString(ColorPalygonInProcess));
                rkey.SetValue("MapShpAlfa", Convert.ToString(MapShpAlfa));
                rkey.SetValue("FactorSolapamiento", Convert.ToString(FactorSolapamiento));
                rkey.SetValue("TypeOfZolapamiento", Convert.ToString(TypeOfZolapamiento));
                rkey.SetValue("PercentageScreenAlfaH", Convert.ToString(PercentageScreenAlfaH));
                rkey.SetValue("PercentageScreenAlfaV", Convert.ToString(PercentageScreenAlfaV));
                rkey.SetValue("AlfaPositionY", Convert.ToString(AlfaPositionY));
                rkey.SetValue("DesAngular", Convert.ToString(DesAngular));

                // Guias de Lineas
                rkey.SetValue("SoftTurnFactor", Convert.ToString(SoftTurnFactor));
                rkey.SetValue("SoftTurnCount", Convert.ToString(SoftTurnCount));
                rkey.SetValue("FactorAjusteDiscriminacion", Convert.ToString(FactorAjusteDiscriminacion));
                rkey.SetValue("GrillaVisible", Convert.ToString(GrillaVisible));
                rkey.SetValue("BanderasVisible", Convert.ToString(BanderasVisible));
                rkey.SetValue("ZoomBandera", Convert.ToString(ZoomBandera));
                rkey.SetValue("ZoomAnchoPass", Convert.ToString(ZoomAnchoPass));
                rkey.SetValue("ZoomNumberPass", Convert.ToString(ZoomNumberPass));
                rkey.SetValue("ExtendRectaAB", Convert.ToString(ExtendRectaAB));
                rkey.SetValue("CountPass", Convert.ToString(CountPass));
                rkey.SetValue("GuieCorrectionA", Convert.ToString(GuieCorrectionA));
                rkey.SetValue("GuieCorrectionB", Convert.ToString(GuieCorrectionB));
                rkey.SetValue("GuiaLineaAnchoLinea", Convert.ToString(GuiaLineaAnchoLinea));
                rkey.SetValue("GuiaLineaZoomInfo", Convert.ToString(GuiaLineaZoomInfo));
                rkey.SetValue("GuiaLineaColorLinea", Convert.ToString(GuiaLineaColorLinea));
                rkey.SetValue("GuiaCurvaAnchoLinea", Convert.ToString(GuiaCurvaAnchoLinea));
                rkey.SetValue("GuiaCurvaZoomInfo", Convert.ToString(GuiaCurvaZoomInfo));
                rkey.SetValue("GuiaCurvaColorLinea", Convert.ToString(GuiaCurvaColorLinea));
                rkey.SetValue("GuiaHeadAnchoLinea", Convert.ToString(GuiaHeadAnchoLinea));
                rkey.SetValue("GuiaHeadZoomInfo", Convert.ToString(GuiaHeadZoomInfo));
                rkey.SetValue("GuiaHeadColorLinea", Convert.ToString(GuiaHeadColorLinea));
                rkey.SetValue("GuiaParallelAnchoLinea", Convert.ToString(GuiaParallelAnchoLinea));
                rkey.SetValue("GuiaParallelZoomInfo", Convert.ToString(GuiaParallelZoomInfo));
                rkey.SetValue("GuiaParallelColorLinea", Convert.ToString(GuiaParallelColorLinea));
                rkey.SetValue("UmbralHeadDistanceToRect", Convert.ToString(UmbralHeadDistanceToRect));
                rkey.SetValue("UmbralHeadDistanceToPointMax", Convert.ToString(UmbralHeadDistanceToPointMax));
                rkey.SetValue("UmbralHeadDistanceToPointMin", Convert.ToString(UmbralHeadDistanceToPointMin));
                rkey.SetValue("UmbralHeadGradesToRect", Convert.ToString(UmbralHeadGradesToRect));
                rkey.SetValue("UmbralCurveDistanceToRect", Convert.ToString(UmbralCurveDistanceToRect));
                rkey.SetValue("UmbralCurveDistanceToPointMax", Convert.ToString(UmbralCurveDistanceToPointMax));
                rkey.SetValue("UmbralCurveDistanceToPointMin", Convert.ToString(UmbralCurveDistanceToPointMin));
                rkey.SetValue("UmbralCurveGradesToRect", Convert.ToString(UmbralCurveGradesToRect));
                rkey.SetValue("GuieModoA", Convert.ToString(GuieModoA));
                rkey.SetValue("GuieModoB", Convert.ToString(GuieModoB));
                rkey.SetValue("GuieModoC", Convert.ToString(GuieModoC));
                rkey.SetValue("GuieControlDoubleA", Convert.ToString(GuieControlDoubleA));
                rkey.SetValue("GuieControlDoubleB", Convert.ToString(GuieControlDoubleB));
                rkey.SetValue("GuieControlDoubleC", Convert.ToString(GuieControlDoubleC));

                // Antena
                rkey.SetValue("PortAntenaNumber", Convert.ToString(PortAntenaNumber));
                rkey.SetValue("PortAntenaSpeed", Convert.ToString(PortAntenaSpeed));
                rkey.SetValue("PortAntenaNumberEx", Convert.ToString(PortAntenaNumberEx));
                rkey.SetValue("PortAntenaSpeedEx", Convert.ToString(PortAntenaSpeedEx));

                // Module Lora
                rkey.SetValue("PortModuleNumber", Convert.ToString(PortModuleNumber));
                rkey.SetValue("PortModuleSpeed", Convert.ToString(PortModuleSpeed));

                //Barras
                rkey.SetValue("AnchoLabor", Convert.ToString(AnchoLabor));

                // Average
                rkey.SetValue("TimerBarMs", Convert.ToString(TimerBar));
                rkey.SetValue("GradesAverageCount", Convert.ToString(GradesAverageCount));

                // HectareasAux is written here though ValoresFabrica leaves it unchanged, so it
                // survives a factory reset.
                rkey.SetValue("HectareasAux", Convert.ToString(HectareasAux));
                rkey.SetValue("SpeedAverageCount", Convert.ToString(SpeedAverageCount));
                rkey.SetValue("ModoTrabajoBarra", Convert.ToString(ModoTrabajoBarra));
                rkey.SetValue("IsSpeedManual", Convert.ToString(IsSpeedManual));
                rkey.SetValue("SpeedManual", Convert.ToString(SpeedManual));

                rkey.SetValue("iCmPorLedF", Convert.ToString(iCmPorLedF));
                rkey.SetValue("iApertura", Convert.ToString(iApertura));
                rkey.SetValue("TypeAntena", Convert.ToString(TypeAntena));
                rkey.SetValue("OffsetAntenaX", Convert.ToString(OffsetAntenaX));
                rkey.SetValue("OffsetAntenaY", Convert.ToString(OffsetAntenaY));
                rkey.SetValue("SimulatorContinue", Convert.ToString(SimulatorContinue));
                rkey.SetValue("SimulatorAutoRef", Convert.ToString(SimulatorAutoRef));
                rkey.SetValue("DistanceOutReference", Convert.ToString(DistanceOutReference));
                rkey.SetValue("FilterSpeedZeroEnable", Convert.ToString(FilterSpeedZeroEnable));
                rkey.SetValue("SpeedUmbralMin", Convert.ToString(SpeedUmbralMin));

                // MACHINE TOOLS
                rkey.SetValue("MachineAlfaBar", Convert.ToString(MachineAlfaBar));
                rkey.SetValue("MachineColorBar", Convert.ToString(MachineColorBar));
                rkey.SetValue("MachineAlfaTractor", Convert.ToString(MachineAlfaTractor));
                rkey.SetValue("MachineColorTractor", Convert.ToString(MachineColorTractor));
                rkey.SetValue("MachineAlfaTriangle", Convert.ToString(MachineAlfaTriangle));
                rkey.SetValue("MachineColorTriangle", Convert.ToString(MachineColorTriangle));
                rkey.Close();
            }
            catch
            {
                // Values written before the failing SetValue stay in the key, so a failed save can
                // leave a mix of new and old values.
                CMensajeOK Mensaje = new CMensajeOK("Base de Datos Windows", "Problema de Escritura BD => No se Grabaron Cambios"); ;
                Mensaje.ShowDialog();
                Mensaje.Dispose();
            }
        }
    }
}
