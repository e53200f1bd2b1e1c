/*
 * Presents a tabbed settings screen whose buttons both display and edit values held as static
 * members of BackInfo. RefreshButtons writes each value into a button caption or colour. Each
 * click handler reads its own caption back, splits out the current value and seeds a CEnterValue
 * numeric dialog or a SelectColor picker with it. It then parses the accepted text into the
 * matching BackInfo member and calls RefreshButtons again. Boolean settings are flipped directly
 * and redrawn. In the code shown, BackInfo.SaveToRegistry runs only from the close key and before
 * either receiver dialog opens.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using _SelectColor;
using BackInfoV10;
using _TeclaFPSimple;

namespace OtherConfigurations
{
    /// <summary>
    /// Pantalla de configuración de guías, umbrales, temporizadores y opciones de la máquina
    /// </summary>
    public class ConfigurationMain : Form
    {     
        /// <summary>
        /// One message helper shared by every handler on this form. It shows the yes/no question
        /// before a factory reset and the OK notice after any failed number parse. Both take
        /// BackInfo.Idioma, so the texts follow the language setting that is current when the
        /// message appears.
        /// </summary>
        CMensajesFP.Mensaje Mensaje = new CMensajesFP.Mensaje();

        /// <summary>
        /// RefreshButtons must run after InitializeComponent because it writes into the buttons
        /// created there. Any Text set in the designer is replaced with the live values.
        /// </summary>
        public ConfigurationMain()
        {
            InitializeComponent();

            RefreshButtons();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when non-null. InitializeComponent as shown never
            // assigns it, so the field stays null. The child controls are then released through
            // base.Dispose, because the form owns them through its Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// This is the close handler for the teclaFPSimple1 key. The form has ControlBox = false,
        /// so this key is the way out shown here. Settings are written to the registry before the
        /// form closes.
        /// </summary>
        private void Config_Close(object sender, EventArgs e)
        {
            // SaveToRegistry is called before Close. That way every edit made on any tab reaches
            // the registry, including a factory reset. The editors on this form only assign
            // BackInfo members and never save.
            BackInfoV10.BackInfo.SaveToRegistry();
            Close();
        }

        /// <summary>
        /// Restores factory values only after the operator confirms the yes/no message. The buttons
        /// are then refreshed and the third tab (tabPage3) is selected.
        /// </summary>
        private void ConfigInfoDefault(Object obj, EventArgs ea)
        {
            // If the operator answers no, nothing changes, not even the selected tab. The settings
            // keep their current values and the captions are not redrawn.
            if(Mensaje.MostrarSiNo(BackInfo.Idioma,50,51))
            {
                // RefreshButtons must follow the reset. Otherwise the captions would still show
                // the old values, and the next editor opened would seed its dialog from that stale
                // caption text.
                BackInfoV10.BackInfo.ValoresFabrica();
                RefreshButtons();
                // The tab control holds eight pages, so valid indices run from 0 to 7. Assigning
                // SelectedIndex switches the visible page straight away.
                ConfigTabControl.SelectedIndex=2;
            }
        }

        /// <summary>
        /// Rebuilds every caption and colour from BackInfo. Each editor handler parses these
        /// captions back: it splits on ':' and, for values with a unit, splits again on ' '.
        /// Changing a label's wording or spacing here changes what those handlers extract.
        /// </summary>
        private void RefreshButtons()
        {
            // The GuiaHead captions belong to tabPage1 (button1 to button3). They carry no unit,
            // so their handlers pass a[1], the text after the colon, to the dialog unchanged.
            button1.Text = "Ancho Línea: " + BackInfoV10.BackInfo.GuiaHeadAnchoLinea.ToString();
            // For colour captions, whatever ToString produces after the colon is exactly what
            // SelectColor receives as its starting colour when the button is clicked.
            button2.Text = "Color Línea: " + BackInfoV10.BackInfo.GuiaHeadColorLinea.ToString(); 
            button3.Text = "Info Infactor: " + BackInfoV10.BackInfo.GuiaHeadZoomInfo.ToString();

            // The curve guide group is on tabPage3: button7 for width, button6 for colour and
            // button5 for the info factor. Each is read back by its own Config_*Curve handler.
            button7.Text = "Ancho Línea: " + BackInfoV10.BackInfo.GuiaCurvaAnchoLinea.ToString();
            button6.Text = "Color Línea: " + BackInfoV10.BackInfo.GuiaCurvaColorLinea.ToString(); 
            button5.Text = "Info Infactor: " + BackInfoV10.BackInfo.GuiaCurvaZoomInfo.ToString();

            // The AB-line group is on tabPage2 (button10, button9, button8), matching
            // Config_AnchoLineaAB, Config_ColorAB and Config_InfoExtAB.
            button10.Text = "Ancho Línea: " + BackInfoV10.BackInfo.GuiaLineaAnchoLinea.ToString();
            button9.Text = "Color Línea: " + BackInfoV10.BackInfo.GuiaLineaColorLinea.ToString(); 
            button8.Text = "Info Infactor: " + BackInfoV10.BackInfo.GuiaLineaZoomInfo.ToString();

            // The parallel group is on tabPage4: button13 for width, button12 for colour and
            // button11 for the info factor.
            button13.Text = "Ancho Línea: " + BackInfoV10.BackInfo.GuiaParallelAnchoLinea.ToString();
            button12.Text = "Color Línea: " + BackInfoV10.BackInfo.GuiaParallelColorLinea.ToString(); 
            button11.Text = "Info Infactor: " + BackInfoV10.BackInfo.GuiaParallelZoomInfo.ToString();


            // Captions with a unit are written as ": " + value + " m": the handlers split the part
            // after the colon on ' ' and take index 1, the value.
            button16.Text = "Dist. Fijar Curva: " + BackInfoV10.BackInfo.UmbralCurveDistanceToPointMin.ToString() + " m"; 
            // For example, a value of 4 produces "Dist. Desfijar Curva: 4 m".
            // Config_UmbralDistanceToPointMax splits that into " 4 m", then "", "4", "m", and
            // seeds the dialog with "4".
            button17.Text = "Dist. Desfijar Curva: " + BackInfoV10.BackInfo.UmbralCurveDistanceToPointMax.ToString() + " m";
            // button25 is parsed by Config_UmbralDistanceToRect with the same two-step split.
            // Removing the space before "m" would leave "4m" at index 1, and accepting that seed
            // unchanged would fail to parse.
            button25.Text = "Dist. Deslizar Curva: " + BackInfoV10.BackInfo.UmbralCurveDistanceToRect.ToString() + " m"; 
            button18.Text = "Ang. Deslizar Curva:" + BackInfoV10.BackInfo.UmbralCurveGradesToRect.ToString();


            // The head-threshold captions on tabPage1 reuse the curve wording. Their handlers rely
            // only on the ": value m" layout, not on the words.
            button24.Text = "Dist. Deslizar Curva: " + BackInfoV10.BackInfo.UmbralHeadDistanceToRect.ToString() + " m";
            button20.Text = "Dist. Fijar Curva: " + BackInfoV10.BackInfo.UmbralHeadDistanceToPointMin.ToString() + " m";
            button65.Text = "Dist. Desfijar Curva: " + BackInfoV10.BackInfo.UmbralHeadDistanceToPointMax.ToString() + " m"; 
            // This caption also omits the space after the colon, matching
            // Config_UmbralHeadGradesToRect, which passes a[1] without a second split.
            button23.Text = "Ang. Deslizar Curva:" + BackInfoV10.BackInfo.UmbralHeadGradesToRect.ToString();


            // The two-point and rect-to-point distances are on tabPage5. Their handlers take index
            // 1 of the space split, so the " m" suffix never reaches the dialog.
            button26.Text = "Dist. Min. 2 Puntos: " + BackInfoV10.BackInfo.DistanceMinimumTwoPoint.ToString() + " m";
            button53.Text = "Dist. Max. 2 Puntos: " + BackInfoV10.BackInfo.DistanceMaximumTwoPoint.ToString() + " m";
            button63.Text = "Dist. De Rect a Punt: " + BackInfoV10.BackInfo.DesDistanceRectToPoint.ToString() + " m"; 

            // Boolean switches show their state by colour alone: green means true, red means
            // false.
            if(BackInfoV10.BackInfo.GuieCorrectionA)
            {
                // Only ForeColor is written for these five switches. Every refresh reassigns it,
                // so the colour follows the flag straight after a toggle handler flips it.
                button4.ForeColor = Color.Green;
            }
            else
            {
                button4.ForeColor = Color.Red;
            }

            if(BackInfoV10.BackInfo.GuieCorrectionB)
            {
                button62.ForeColor = Color.Green;
            }
            else
            {
                button62.ForeColor = Color.Red;
            }

            if (BackInfoV10.BackInfo.GuieModoA)
            {
                button15.ForeColor = Color.Green;
            }
            else
            {
                button15.ForeColor = Color.Red;
            }
            
            if (BackInfoV10.BackInfo.GuieModoB)
            {
                button14.ForeColor = Color.Green;
            }
            else
            {
                button14.ForeColor = Color.Red;
            }

            if (BackInfoV10.BackInfo.GuieModoC)
            {
                button19.ForeColor = Color.Green;
            }
            else
            {
                button19.ForeColor = Color.Red;
            }

            //
            button64.Text = "Factor Dobl. 1: " + BackInfoV10.BackInfo.GuieControlDoubleA.ToString();
            button22.Text = "Factor Dobl. 2: " + BackInfoV10.BackInfo.GuieControlDoubleB.ToString();
            button21.Text = "Factor Dobl. 3: " + BackInfoV10.BackInfo.GuieControlDoubleC.ToString();
            //
            button28.Text = "Dist. Ref. en Exterior: " + BackInfoV10.BackInfo.DistanceOutReference.ToString() + " m";
            button27.Text = "Factor Posición Máquina: " + BackInfoV10.BackInfo.FactorPositionMachine.ToString() + " %";
            // CenterRotationImagesPorcentY is written back by Config_CenterRotateMachine through
            // Convert.ToInt32. The text shown here must therefore stay an integer for an unchanged
            // accept to parse.
            button29.Text = "Ancla Imagen Máquina: " + BackInfoV10.BackInfo.CenterRotationImagesPorcentY.ToString() + " %";

            // Fixed-decimal formats round what is shown. For example, 0.12345 shows as "0.12"
            // here. The dialog is seeded with that rounded text, so accepting it unchanged stores
            // 0.12.
            button34.Text = "Factor Ajuste Discriminac.: " + BackInfoV10.BackInfo.FactorAjusteDiscriminacion.ToString("F2");
            // "F3" shows 0.12345 as "0.123". That rounded text becomes the dialog's default value.
            button33.Text = "Transparencia: " + BackInfoV10.BackInfo.MapShpAlfa.ToString("F3");
            // This colour caption seeds Config_ColorPalygonInProcess. The member name is used as
            // it stands.
            button32.Text = "Color Polígono Dibujando: " + BackInfoV10.BackInfo.ColorPalygonInProcess.ToString();
            // These three integers have no unit. Config_PercentageScreenAlfaH,
            // Config_PercentageScreenAlfaV and Config_AlfaPositionY pass a[1] with its leading
            // space, which Convert.ToInt32 accepts because leading white space is allowed.
            button30.Text = "Transparencia Izquierda: " + BackInfoV10.BackInfo.PercentageScreenAlfaH.ToString();
            button31.Text = "Transparencia Derecha: " + BackInfoV10.BackInfo.PercentageScreenAlfaV.ToString();
            button35.Text = "Anchura Centro: " + BackInfoV10.BackInfo.AlfaPositionY.ToString();
            // ColorNoZolapado is read back by Config_ColorNoZolapado as the picker's starting
            // colour.
            button36.Text = "Color No Solapado: " + BackInfoV10.BackInfo.ColorNoZolapado.ToString();
            // DesAngular is shown with default formatting and re-parsed as a double by
            // Config_DesAngular.
            button37.Text = "Des.Ángular Gradientes: " + BackInfoV10.BackInfo.DesAngular.ToString();
            //
            if (BackInfoV10.BackInfo.EnableInfoFabricante)
            {
                // For text toggles, the wording alone shows the state. The handler flips the flag
                // without reading the caption, so the caption's words can change freely.
                this.button56.Text = "Info. Fabricante: Visible";
            }
            else
            {
                this.button56.Text = "Info. Fabricante: Invisible";
            }

            // Lower-case "f3" formats the same as "F3": 0.5 shows as "0.500". The machine alpha
            // handlers parse that back as a float.
            button41.Text = "Transparencia: " + BackInfoV10.BackInfo.MachineAlfaTractor.ToString("f3");
            button40.Text = "Transparencia: " + BackInfoV10.BackInfo.MachineAlfaBar.ToString("f3");
            button39.Text = "Transparencia: " + BackInfoV10.BackInfo.MachineAlfaTriangle.ToString("f3");
            // The machine colours sit in three dark panels on tabPage6. Each caption seeds the
            // SelectColor picker of its own handler.
            button42.Text = "Color: " + BackInfoV10.BackInfo.MachineColorBar.ToString();
            button43.Text = "Color: " + BackInfoV10.BackInfo.MachineColorTractor.ToString();
            button38.Text = "Color: " + BackInfoV10.BackInfo.MachineColorTriangle.ToString();
            //
            button46.Text = "Frecuencia ShpMap: " + BackInfoV10.BackInfo.TimerPatron.ToString();
            button44.Text = "Frecuencia A-Recta: " + BackInfoV10.BackInfo.TimerShp.ToString();
            button45.Text = "Frecuencia VTG-RMC: " + BackInfoV10.BackInfo.TimerRMCandVTG.ToString();
            button47.Text = "Frecuencia de Imagen: " + BackInfoV10.BackInfo.TimerBar.ToString();
            button48.Text = "Frecuencia de Grabación: " + BackInfoV10.BackInfo.TimerSaveMapshp.ToString();
            //
            button49.Text = "Factor Giro Manual: " + BackInfoV10.BackInfo.SoftTurnFactor.ToString();
            button50.Text = "Contador Giro Manual: " + BackInfoV10.BackInfo.SoftTurnCount.ToString();
            //

            if (BackInfoV10.BackInfo.SectionsToUse)
            {
                // This assignment overwrites the designer Text of button52. The same applies to
                // button51, button55, button56, button57, button60 and button54.
                this.button52.Text = "Seccionador Actívo.";
            }
            else
            {
                this.button52.Text = "Seccionador Inactívo.";
            }

            if (BackInfoV10.BackInfo.SectionsEnablePaint)
            {
                this.button51.Text = "Seccion. En Pant. Activo";
            }
            else
            {
                this.button51.Text = "Seccion. En Pant. Inactivo";
            }


            if (BackInfoV10.BackInfo.EnableKeyOtherConf)
            {
                // button55's caption holds only the state word, with no label or colon. No handler
                // splits it.
                this.button55.Text = "Activado";
            }
            else
            {
                this.button55.Text = "Desactivado";
            }


            if (BackInfoV10.BackInfo.EnableKeyTestSensor)
            {
                this.button54.Text = "Test Sensores: Activado";
            }
            else
            {
                this.button54.Text = "Test Sensores: Desactivado";
            }


            if (BackInfoV10.BackInfo.EnableInfoSaveFile)
            {
                this.button57.Text = "Guardando Info. ...";
            }
            else
            {
                this.button57.Text = "Pausa Guardar Info.";
            }
            //
            button58.Text = "Ajuste Hora Desde GPS: " + BackInfoV10.BackInfo.HoraAjusteGPS.ToString() + " H";
            // HoraAjusteDevice is edited through ConfigHoraDevice, which also raises
            // HoraToUpdateDevice.
            button59.Text = "Ajuste Hora GPS Device: " + BackInfoV10.BackInfo.HoraAjusteDevice.ToString() + " H";
            // The caption names the speed filter in use rather than an on/off word. The handler
            // only negates the flag.
            if (BackInfoV10.BackInfo.FilterSpeedZeroEnable)
            {
                this.button60.Text = "Filtro de Velocidad Página 1";
            }
            else
            {
                this.button60.Text = "Filtro de Velocidad De Mapas";
            }
            // With ": " before the value, " 3.5 Km/h" splits on ' ' to "", "3.5", "Km/h", so index
            // 1 is "3.5".
            this.button61.Text = "Min. para considerar inicio: " + BackInfoV10.BackInfo.SpeedUmbralMin.ToString("F1") + " Km/h";
            
        }

        /// <summary>
        /// Standard numeric editor. a[1] is the text after the first ':' including its leading
        /// space, for example " 2". That string is passed as the dialog's initial value.
        /// </summary>
        private void Config_AnchoLineaHead(Object obj, EventArgs ea)
        {
            string[] a = button1.Text.Split((':'));
            // The first argument is the dialog's prompt. The second is the seed text shown for
            // editing, here " 2" with its leading space.
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            // ShowDialog blocks until the operator closes the dialog. Only after that are Resu and
            // ResuValue read.
            CEnterValue1.ShowDialog();
            // The dialog result is used only when the dialog reports acceptance and the text is
            // non-empty. An empty entry leaves the setting unchanged instead of reaching Convert,
            // which would throw on it.
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                // Convert uses the current culture, the same one ToString used to build the
                // caption. The decimal separator therefore round-trips within one culture.
                try
                {
                    BackInfoV10.BackInfo.GuiaHeadAnchoLinea=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    // On a parse failure the setting keeps its previous value. The OK message is
                    // shown, and RefreshButtons below redraws the unchanged value.
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    // RefreshButtons runs whether or not the parse succeeded. It redraws every caption
			    // on all tabs, not only this one.
			    RefreshButtons();
            }
            // The dialog is closed on every path: cancel, empty entry, successful parse or failed
            // parse.
            CEnterValue1.Close();
        }

        /// <summary>
        /// Same read, edit and redraw cycle as Config_AnchoLineaHead. It is bound to button7 on
        /// tabPage3 and writes GuiaCurvaAnchoLinea.
        /// </summary>
        private void Config_AnchoLineaCurve(Object obj, EventArgs ea)
        {
            string[] a = button7.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuiaCurvaAnchoLinea=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to button10 on tabPage2; writes GuiaLineaAnchoLinea as a double.
        /// </summary>
        private void Config_AnchoLineaAB(Object obj, EventArgs ea)
        {
            string[] a = button10.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuiaLineaAnchoLinea=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to button3 on tabPage1; writes GuiaHeadZoomInfo as a double.
        /// </summary>
        private void Config_InfoExtHead(Object obj, EventArgs ea)
        {
            string[] a = button3.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuiaHeadZoomInfo=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to button5 on tabPage3; writes GuiaCurvaZoomInfo.
        /// </summary>
        private void Config_InfoExtCurve(Object obj, EventArgs ea)
        {
            string[] a = button5.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuiaCurvaZoomInfo=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to button8 on tabPage2; writes GuiaLineaZoomInfo.
        /// </summary>
        private void Config_InfoExtAB(Object obj, EventArgs ea)
        {
            string[] a = button8.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuiaLineaZoomInfo=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_ColorHead(Object obj, EventArgs ea)
        {
            string[] a = button2.Text.Split((':'));
            // The colour picker is seeded with the caption text after the colon, leading space
            // included. The stored colour changes only when the picker returns OK; a cancel leaves
            // it as it was.
            SelectColor _SelectColor = new SelectColor(a[1]);
            _SelectColor.ShowDialog();
            if (_SelectColor.ResuIsOk)
            {                                
			    BackInfoV10.BackInfo.GuiaHeadColorLinea=_SelectColor.ResuStringColor;
            }
			// RefreshButtons runs even after a cancel. The caption is rebuilt from BackInfo either
			// way.
			RefreshButtons();
            _SelectColor.Close();
        }

        private void Config_ColorCurve(Object obj, EventArgs ea)
        {
            string[] a = button6.Text.Split((':'));
            SelectColor _SelectColor = new SelectColor(a[1]);
            _SelectColor.ShowDialog();
            if (_SelectColor.ResuIsOk)
            {                                
			    BackInfoV10.BackInfo.GuiaCurvaColorLinea=_SelectColor.ResuStringColor;
            }
			RefreshButtons();
            _SelectColor.Close();
        }

        /// <summary>
        /// Bound to button9; stores the picker's string result in GuiaLineaColorLinea.
        /// </summary>
        private void Config_ColorAB(Object obj, EventArgs ea)
        {
            string[] a = button9.Text.Split((':'));
            SelectColor _SelectColor = new SelectColor(a[1]);
            _SelectColor.ShowDialog();
            if (_SelectColor.ResuIsOk)
            {                                
			    BackInfoV10.BackInfo.GuiaLineaColorLinea=_SelectColor.ResuStringColor;
            }
			RefreshButtons();
            _SelectColor.Close();
        }


        private void Config_UmbralDistanceToRect(Object obj, EventArgs ea)
        {
            string[] a = this.button25.Text.Split((':'));
            // Example: button25 reads "Dist. Deslizar Curva: 0.5 m". a[1] is " 0.5 m", its space
            // split gives "", "0.5", "m", and the seed is "0.5".
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralCurveDistanceToRect=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to button12 on tabPage4; stores GuiaParallelColorLinea only when the picker
        /// returns OK.
        /// </summary>
        private void Config_ColorParallel(Object obj, EventArgs ea)
        {
            string[] a = button12.Text.Split((':'));
            SelectColor _SelectColor = new SelectColor(a[1]);
            _SelectColor.ShowDialog();
            if (_SelectColor.ResuIsOk)
            {                                
			    BackInfoV10.BackInfo.GuiaParallelColorLinea=_SelectColor.ResuStringColor;
            }
			RefreshButtons();
            _SelectColor.Close();
        }

        /// <summary>
        /// Bound to button13 on tabPage4; writes GuiaParallelAnchoLinea.
        /// </summary>
        private void Config_AnchoLineaParallel(Object obj, EventArgs ea)
        {
            string[] a = button13.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuiaParallelAnchoLinea=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to button11 on tabPage4; writes GuiaParallelZoomInfo.
        /// </summary>
        private void Config_InfoExtParallel(Object obj, EventArgs ea)
        {
            string[] a = button11.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuiaParallelZoomInfo=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_UmbralCurveDistanceToPointMin(Object obj, EventArgs ea)
        {
            string[] a = this.button16.Text.Split((':'));
            // button16's handler writes UmbralCurveDistanceToPointMin, the value that
            // RefreshButtons shows on button16.
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralCurveDistanceToPointMin=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_UmbralGradesToRect(Object obj, EventArgs ea)
        {
            string[] a = this.button18.Text.Split((':'));
            // button18's caption has no space after the colon, so a[1] is already the bare number
            // and is passed without a second split.
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralCurveGradesToRect=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Toggle handlers flip the flag and redraw, so each click alternates the state. Two clicks
        /// return the setting to where it started.
        /// </summary>
        private void Config_GuieCorrectionA(Object obj, EventArgs ea)
        {
            // Every click negates the flag. RefreshButtons then recolours button4: green for true,
            // red for false.
            BackInfoV10.BackInfo.GuieCorrectionA=!BackInfoV10.BackInfo.GuieCorrectionA;
            RefreshButtons();
        }

        private void Config_GuieCorrectionB(Object obj, EventArgs ea)
        {
            BackInfoV10.BackInfo.GuieCorrectionB=!BackInfoV10.BackInfo.GuieCorrectionB;
            RefreshButtons();
        }

        /// <summary>
        /// Bound to button20 on tabPage1. It writes UmbralHeadDistanceToPointMin and takes the seed
        /// from index 1 of the space split to drop " m".
        /// </summary>
        private void Config_UmbralDistanceToPointMin(Object obj, EventArgs ea)
        {
            string[] a = this.button20.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralHeadDistanceToPointMin=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_UmbralDistanceToPointMax(Object obj, EventArgs ea)
        {
            // Writes UmbralCurveDistanceToPointMax, the value shown on button17.
            string[] a = this.button17.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralCurveDistanceToPointMax=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Writes UmbralHeadDistanceToPointMax, the value shown on button65.
        /// </summary>
        private void Config_UmbralHeadDistanceToPointMax(Object obj, EventArgs ea)
        {
            string[] a = this.button65.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralHeadDistanceToPointMax=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_UmbralHeadGradesToRect(Object obj, EventArgs ea)
        {
            string[] a = this.button23.Text.Split((':'));
            // Like button18, button23's caption has no space after the colon, so a[1] is the seed
            // as it stands.
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralHeadGradesToRect=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Writes UmbralHeadDistanceToRect, the value shown on button24.
        /// </summary>
        private void Config_UmbralHeadDistanceToRect(Object obj, EventArgs ea)
        {
            string[] a = this.button24.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.UmbralHeadDistanceToRect=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }


        private void Config_GuieModoA(Object obj, EventArgs ea)
        {
            // GuieModoA, GuieModoB and GuieModoC are independent flags. Each handler flips only
            // its own flag, so any combination of the three can be on at once.
            BackInfoV10.BackInfo.GuieModoA = !BackInfoV10.BackInfo.GuieModoA;
            RefreshButtons();
        }

        private void Config_GuieModoB(Object obj, EventArgs ea)
        {
            BackInfoV10.BackInfo.GuieModoB = !BackInfoV10.BackInfo.GuieModoB;
            RefreshButtons();
        }

        private void Config_GuieModoC(Object obj, EventArgs ea)
        {
            BackInfoV10.BackInfo.GuieModoC = !BackInfoV10.BackInfo.GuieModoC;
            RefreshButtons();
        }


        private void Config_GuieControlDoubleA(Object obj, EventArgs ea)
        {
            // s[1] is the text after the first colon, for example " 1.5". It is passed without a
            // space split because this caption has no unit.
            string [] s = this.button64.Text.Split(':');
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",s[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuieControlDoubleA=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_GuieControlDoubleB(Object obj, EventArgs ea)
        {
            string [] s = this.button22.Text.Split(':');

            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",s[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuieControlDoubleB=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_GuieControlDoubleC(Object obj, EventArgs ea)
        {
            string [] s = this.button21.Text.Split(':');
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",s[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.GuieControlDoubleC=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_DistanceOutReference(Object obj, EventArgs ea)
        {
            string[] a = this.button28.Text.Split((':'));
            // button28 reads "Dist. Ref. en Exterior: 12 m". a[1] is " 12 m", which splits to "",
            // "12", "m", so the seed is "12".
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.DistanceOutReference=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to tabPage5.Click. With an empty body, clicks on the page background change
        /// nothing.
        /// </summary>
        private void Config_TabPageClick(Object obj, EventArgs ea)
        {

        }
        
        private void Config_CenterRotateMachine(Object obj, EventArgs ea)
        {
            string[] a = this.button29.Text.Split((':'));
            // button29 reads "...: 50 %". The space split yields "", "50", "%", so the seed is
            // "50".
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    // The value is parsed as an integer, so a decimal entry such as "12.5" fails
                    // and shows the error message instead of being rounded.
                    BackInfoV10.BackInfo.CenterRotationImagesPorcentY=Convert.ToInt32(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_FactorPositionMachine(Object obj, EventArgs ea)
        { 
            string[] a = this.button27.Text.Split((':'));
            // button27's caption also ends with " %". Only index 1, the number, seeds the dialog.
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    // The value is an integer percentage. Input with decimals is rejected by
                    // Convert.ToInt32.
                    BackInfoV10.BackInfo.FactorPositionMachine=Convert.ToInt32(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        private void Config_DistanceMinimumTwoPoint(Object obj, EventArgs ea)
        {
            string[] a = this.button26.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1].Split(' ')[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    // The value is stored as single precision.
                    BackInfoV10.BackInfo.DistanceMinimumTwoPoint=Convert.ToSingle(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        
        /// <summary>
        /// Bound to button34. It writes FactorAjusteDiscriminacion from the F2-formatted caption
        /// text, with no unit to strip.
        /// </summary>
        private void Config_CorreccionCurva(Object obj, EventArgs ea)
        {
            string[] a = this.button34.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.FactorAjusteDiscriminacion=Convert.ToDouble(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

        /// <summary>
        /// Bound to button33. It writes MapShpAlfa as a float, seeded from the F3-formatted
        /// caption.
        /// </summary>
        private void Config_MapShpAlf(Object obj, EventArgs ea)
        {
            string[] a = this.button33.Text.Split((':'));
            CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor",a[1]);
            CEnterValue1.ShowDialog();
            if(CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
            {
                try
                {
                    BackInfoV10.BackInfo.MapShpAlfa=Convert.ToSingle(CEnterValue1.ResuValue);
                }
                catch
                {
                    Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                }
			    RefreshButtons();
            }
            CEnterValue1.Close();
        }

         /// <summary>
         /// Bound to button32 on tabPage5; stores the chosen colour string in
         /// ColorPalygonInProcess.
         /// </summary>
         private void Config_ColorPalygonInProcess(Object obj, EventArgs ea)
        {
            string[] a = this.button32.Text.Split((':'));
            SelectColor _SelectColor = new SelectColor(a[1]);
            _SelectColor.ShowDialog();
            if (_SelectColor.ResuIsOk)
            {                                
			    BackInfoV10.BackInfo.ColorPalygonInProcess = _SelectColor.ResuStringColor;
            }
			RefreshButtons();
            _SelectColor.Close();
        }
         private void Config_PercentageScreenAlfaH(Object obj, EventArgs ea)
         {
             string[] a = this.button30.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // The value is an integer. Non-integer text or values outside the Int32 range
                     // land in the catch and leave the setting unchanged.
                     BackInfoV10.BackInfo.PercentageScreenAlfaH = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         /// <summary>
         /// Bound to button31. Same integer parse as Config_PercentageScreenAlfaH; writes
         /// PercentageScreenAlfaV.
         /// </summary>
         private void Config_PercentageScreenAlfaV(Object obj, EventArgs ea)
         {
             string[] a = this.button31.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     BackInfoV10.BackInfo.PercentageScreenAlfaV = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         /// <summary>
         /// Bound to button35. Writes AlfaPositionY as an integer, so decimal entries are rejected.
         /// </summary>
         private void Config_AlfaPositionY(Object obj, EventArgs ea)
         {
             string[] a = this.button35.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     BackInfoV10.BackInfo.AlfaPositionY = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         /// <summary>
         /// Bound to button36; stores the picker result in ColorNoZolapado only on OK.
         /// </summary>
         private void Config_ColorNoZolapado(Object obj, EventArgs ea)
         {
             string[] a = this.button36.Text.Split((':'));
             SelectColor _SelectColor = new SelectColor(a[1]);
             _SelectColor.ShowDialog();
             if (_SelectColor.ResuIsOk)
             {
                 BackInfoV10.BackInfo.ColorNoZolapado = _SelectColor.ResuStringColor;
             }
             RefreshButtons();
             _SelectColor.Close();
         }

         /// <summary>
         /// Bound to button37. Writes DesAngular as a double, so fractional entries are accepted.
         /// </summary>
         private void Config_DesAngular(Object obj, EventArgs ea)
         {
             string[] a = this.button37.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     BackInfoV10.BackInfo.DesAngular = Convert.ToDouble(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         /// <summary>
         /// Bound to button67. The empty body means that button changes no setting and triggers no
         /// refresh.
         /// </summary>
         private void Config_BarAlfa(Object obj, EventArgs ea)
         {

         }

         /// <summary>
         /// Bound to button68, with an empty body.
         /// </summary>
         private void Config_Reserved(Object obj, EventArgs ea)
         {

         }

        /// <summary>
        /// Bound to button43 in panel3; stores MachineColorTractor.
        /// </summary>
        private void Config_ColorTractor(Object obj, EventArgs ea)
         {
             string[] a = this.button43.Text.Split((':'));
             SelectColor _SelectColor = new SelectColor(a[1]);
             _SelectColor.ShowDialog();
             if (_SelectColor.ResuIsOk)
             {
                 BackInfoV10.BackInfo.MachineColorTractor = _SelectColor.ResuStringColor;
             }
             RefreshButtons();
             _SelectColor.Close();
         }

        /// <summary>
        /// Bound to button38 in panel2; stores MachineColorTriangle.
        /// </summary>
        private void Config_ColorTriangle(Object obj, EventArgs ea)
        {
             string[] a = this.button38.Text.Split((':'));
             SelectColor _SelectColor = new SelectColor(a[1]);
             _SelectColor.ShowDialog();
             if (_SelectColor.ResuIsOk)
             {
                 BackInfoV10.BackInfo.MachineColorTriangle = _SelectColor.ResuStringColor;
             }
             RefreshButtons();
             _SelectColor.Close();
        }

        /// <summary>
        /// Bound to button42 in panel1; stores MachineColorBar.
        /// </summary>
        private void Config_ColorBar(Object obj, EventArgs ea)
        {
             string[] a = this.button42.Text.Split((':'));
             SelectColor _SelectColor = new SelectColor(a[1]);
             _SelectColor.ShowDialog();
             if (_SelectColor.ResuIsOk)
             {
                 BackInfoV10.BackInfo.MachineColorBar = _SelectColor.ResuStringColor;
             }
             RefreshButtons();
             _SelectColor.Close();
        }

         private void Config_MachineAlfaTractor(Object obj, EventArgs ea)
         {
             string[] a = this.button41.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // The F3 caption, for example " 0.500", is the seed. An unchanged accept
                     // stores 0.5f.
                     BackInfoV10.BackInfo.MachineAlfaTractor = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, 151, 152);
                     CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void Config_MachineAlfaTriangle(Object obj, EventArgs ea)
         {
             string[] a = this.button39.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Bound to button39 in panel2; writes MachineAlfaTriangle as a float.
                     BackInfoV10.BackInfo.MachineAlfaTriangle = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void Config_MachineAlfaBar(Object obj, EventArgs ea)
         {
             string[] a = this.button40.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Bound to button40 in panel1; writes MachineAlfaBar as a float.
                     BackInfoV10.BackInfo.MachineAlfaBar = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, 151, 152);
                     CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigTimerPatron(Object obj, EventArgs ea)
         {
             string[] a = this.button46.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Timer values are integers. "Frecuencia" captions show the raw stored number
                     // without a unit.
                     BackInfoV10.BackInfo.TimerPatron = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigTimerShp(Object obj, EventArgs ea)
         {
             string[] a = this.button44.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Bound to button44. The "Frecuencia A-Recta" caption writes TimerShp; the
                     // member name is used as it stands.
                     BackInfoV10.BackInfo.TimerShp = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigTimerRMC(Object obj, EventArgs ea)
         {
             string[] a = this.button45.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Bound to button45; writes TimerRMCandVTG as an integer.
                     BackInfoV10.BackInfo.TimerRMCandVTG = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigTimerBar(Object obj, EventArgs ea)
         {
             string[] a = this.button47.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Bound to button47; writes TimerBar as an integer.
                     BackInfoV10.BackInfo.TimerBar = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigTimerSave(Object obj, EventArgs ea)
         {
             string[] a = this.button48.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Bound to button48; writes TimerSaveMapshp as an integer.
                     BackInfoV10.BackInfo.TimerSaveMapshp = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigSoftTurnFactor(Object obj, EventArgs ea)
         {
             string[] a = this.button49.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // The value is a float. The count in ConfigSoftTurnCount is an integer.
                     BackInfoV10.BackInfo.SoftTurnFactor = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigSoftTurnCount(Object obj, EventArgs ea)
         {
             string[] a = this.button50.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // Convert.ToInt32 accepts a sign and surrounding white space but no decimals
                     // or group separators. "1,000" therefore lands in the catch.
                     BackInfoV10.BackInfo.SoftTurnCount = Convert.ToInt32(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }


         /// <summary>
         /// Opens the receiver setup as a modal dialog. Close runs only after the operator
         /// dismisses it.
         /// </summary>
         private void ConfigGnss(Object obj, EventArgs ea)
         {
              // The save runs before the receiver dialog is created. Values edited so far on this
              // screen are already in the registry while that dialog is open.
              BackInfoV10.BackInfo.SaveToRegistry();
              _UbloxConf.UbloxConf CU=new _UbloxConf.UbloxConf();
              // ShowDialog blocks this form until the receiver dialog returns. This form does not
              // refresh its captions afterwards.
              CU.ShowDialog();
              CU.Close();
         }

         private void ConfigSizeMaxTwoPoint(Object obj, EventArgs ea)
         {
             string[] a = this.button53.Text.Split((':'));
             // button53 reads "Dist. Max. 2 Puntos: 20 m". Index 1 of " 20 m" split on ' ' is
             // "20".
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1].Split(' ')[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     BackInfoV10.BackInfo.DistanceMaximumTwoPoint = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
					 CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigDesDistanceRectoToPoint(Object obj, EventArgs ea)
         {
             string[] a = this.button63.Text.Split((':'));
             // button63 reads "Dist. De Rect a Punt: 1 m". Index 1 of " 1 m" is "1". The result is
             // stored as a float.
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1].Split(' ')[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     BackInfoV10.BackInfo.DesDistanceRectToPoint = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
                     CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         /// <summary>
         /// Section control switch. The caption wording changes between the active and inactive
         /// texts.
         /// </summary>
         private void ConfigSectionsToUse(Object obj, EventArgs ea)
         {
           // Flips SectionsToUse. RefreshButtons rewrites button52 between its active and inactive
           // wording.
           BackInfoV10.BackInfo.SectionsToUse  =  !BackInfoV10.BackInfo.SectionsToUse ;
           RefreshButtons();
         }


         private void ConfigSectionsEnablePaint(Object obj, EventArgs ea)
         {
            // Flips SectionsEnablePaint. Only button51's wording shows the new state.
            BackInfoV10.BackInfo.SectionsEnablePaint =  !BackInfoV10.BackInfo.SectionsEnablePaint;
           RefreshButtons();
         }


         private void ConfigInfoFabricante(Object obj, EventArgs ea)
         {
           // Flips EnableInfoFabricante. button56 then reads Visible or Invisible.
           BackInfoV10.BackInfo.EnableInfoFabricante =  !BackInfoV10.BackInfo.EnableInfoFabricante ;
           RefreshButtons(); 
         }

         private void ConfigEnableOtherConf(Object obj, EventArgs ea)
         {
           // Flips EnableKeyOtherConf. button55 then shows only Activado or Desactivado.
           BackInfoV10.BackInfo.EnableKeyOtherConf =  !BackInfoV10.BackInfo.EnableKeyOtherConf ;
           RefreshButtons(); 
         }

         private void ConfigEnableInfoSaveFile(Object obj, EventArgs ea)
         {
           // Flips EnableInfoSaveFile. button57 alternates between the saving and paused wording.
           BackInfoV10.BackInfo.EnableInfoSaveFile =  !BackInfoV10.BackInfo.EnableInfoSaveFile ;
           RefreshButtons(); 
         }

         private void ConfigHoraAjustGPS(Object obj, EventArgs ea)
         {
             string[] a = this.button58.Text.Split((':'));
             // button58 ends with " H". Index 1 of the space split, for example "1" or "-2", is
             // the seed.
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1].Split(' ')[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // The hour offset is parsed as a float, so fractional hours such as "5.5" are
                     // accepted.
                     BackInfoV10.BackInfo.HoraAjusteGPS = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
                     CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         private void ConfigHoraDevice(Object obj, EventArgs ea)
         {
             string[] a = this.button59.Text.Split((':'));
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1].Split(' ')[1]);
             // HoraToUpdateDevice is set before the dialog opens. It stays true even when the
             // dialog is cancelled or the entry fails to parse.
             BackInfoV10.BackInfo.HoraToUpdateDevice = true;
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // HoraToUpdateDevice was already raised before ShowDialog. Here only
                     // HoraAjusteDevice depends on the parse succeeding.
                     BackInfoV10.BackInfo.HoraAjusteDevice = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
                     CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

         /// <summary>
         /// Toggles which speed filter is used. The caption names the filter now selected rather
         /// than an on/off state.
         /// </summary>
         private void FilterSpeedZeroEnable(Object obj, EventArgs ea)
         {
             BackInfoV10.BackInfo.FilterSpeedZeroEnable = !BackInfoV10.BackInfo.FilterSpeedZeroEnable;
             RefreshButtons();
         }

         private void FilterSpeedUmbralMin(Object obj, EventArgs ea)
         {
             string[] a = this.button61.Text.Split((':'));
             // The F1 caption, for example " 3.5 Km/h", splits on spaces into "", "3.5", "Km/h".
             // Index 1 is the seed.
             CMensajesFP.CEnterValue CEnterValue1 = new CMensajesFP.CEnterValue("Introduce un valor", a[1].Split(' ')[1]);
             CEnterValue1.ShowDialog();
             if (CEnterValue1.Resu && CEnterValue1.ResuValue != string.Empty)
             {
                 try
                 {
                     // The threshold is shown with one decimal ("F1"). For example, 2.25 appears
                     // as 2.2 or 2.3 depending on rounding, and accepting the dialog unchanged
                     // stores that shown value.
                     BackInfoV10.BackInfo.SpeedUmbralMin = Convert.ToSingle(CEnterValue1.ResuValue);
                 }
                 catch
                 {
                     Mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma,151,152);
                     CEnterValue1.Close();
                 }
                 RefreshButtons();
             }
             CEnterValue1.Close();
         }

        /// <summary>
        /// Receiver dialog with the GNSS code (_UbloxConf), opened modally and closed after it returns.
        /// </summary>
        private void ConfigUbloxGnss(Object obj, EventArgs ea)
        {
            // Same order as ConfigGnss: save first, then the modal receiver dialog, then Close.
            // This one is bound to button70; ConfigGnss is bound to button69.
            BackInfoV10.BackInfo.SaveToRegistry();
            _UbloxConf.UbloxConf CU = new _UbloxConf.UbloxConf();
                        CU.ShowDialog();
                        CU.Close();
        }

         /// <summary>
         /// Toggles the sensor-test key. Its caption reads Activado/Desactivado.
         /// </summary>
         private void ConfigTestSensor(Object obj, EventArgs ea)
         {
             // Flips EnableKeyTestSensor. button54 then reads "Test Sensores: Activado" or
             // "Desactivado".
             BackInfoV10.BackInfo.EnableKeyTestSensor =  !BackInfoV10.BackInfo.EnableKeyTestSensor ;
             RefreshButtons(); 
         }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only exit control on this form. Its Click runs Config_Close, which saves to the
        /// registry and then closes.
        /// </summary>
        private TeclaFPSimple teclaFPSimple1;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        private Button button10;
        /// <summary>
        /// button66 sits below the tabs and runs ConfigInfoDefault, the confirmed factory reset.
        /// </summary>
        private Button button66;
        private Button button25;
        private Button button11;
        private Button button12;
        private Button button13;
        private Button button16;
        private Button button18;
        private Button button4;
        private Button button62;
        /// <summary>
        /// Eight pages are added in order tabPage1 to tabPage8. ConfigInfoDefault's SelectedIndex
        /// depends on that order.
        /// </summary>
        private TabControl ConfigTabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private Button button17;
        private Button button65;
        private Button button20;
        private Button button23;
        private Button button24;
        private Button button19;
        private Button button14;
        private Button button15;
        private Button button64;
        private Button button21;
        private Button button22;
        private TabPage tabPage5;
        private Button button29;
        private Button button28;
        private Button button27;
        private Button button26;
        private Button button34;
        private Button button33;
        private Button button32;
        private Button button63;
        private Button button30;
        private Button button31;
        private Button button35;
        private Button button36;
        private Button button37;
        private TabPage tabPage6;
        /// <summary>
        /// button67 and button68 sit below the tabs and are wired to the empty handlers
        /// Config_BarAlfa and Config_Reserved.
        /// </summary>
        private Button button67;
        private Button button68;
        private Panel panel1;
        private Label label1;
        private Button button40;
        private Button button42;
        private Panel panel2;
        private Label label2;
        private Button button39;
        private Button button38;
        private Panel panel3;
        private Label label3;
        private Button button41;
        private Button button43;
        private TabPage tabPage7;
        private Button button48;
        private Button button47;
        private Button button44;
        private Button button45;
        private Button button46;
        private Button button49;
        private Button button50;
        /// <summary>
        /// button69 opens the receiver dialog through ConfigGnss. button70 reaches the same dialog
        /// through ConfigUbloxGnss.
        /// </summary>
        private Button button69;
        private Button button53;
        private Button button52;
        private Button button51;
        private TabPage tabPage8;
        private Button button57;
        private Button button55;
        private Button button56;
        private Button button58;
        private Button button59;
        private Button button60;
        /// <summary>
        /// button61 uses an 11-point font while its neighbours use 12. Its caption is the longest
        /// on tabPage6.
        /// </summary>
        private Button button61;
        private Button button70;
        private Button button54;

        /// <summary>
        /// Designer layout. The tab order here fixes the index used by ConfigInfoDefault: index 2
        /// is tabPage3, the curve page. Reordering the Controls.Add calls for ConfigTabControl
        /// changes which page that selects.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationMain));
            this.teclaFPSimple1 = new TeclaFPSimple();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.button8 = new Button();
            this.button9 = new Button();
            this.button10 = new Button();
            this.button66 = new Button();
            this.button25 = new Button();
            this.button11 = new Button();
            this.button12 = new Button();
            this.button13 = new Button();
            this.button16 = new Button();
            this.button18 = new Button();
            this.button4 = new Button();
            this.button62 = new Button();
            this.ConfigTabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.button65 = new Button();
            this.button20 = new Button();
            this.button23 = new Button();
            this.button24 = new Button();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.button21 = new Button();
            this.button22 = new Button();
            this.button64 = new Button();
            this.button19 = new Button();
            this.button14 = new Button();
            this.button15 = new Button();
            this.button17 = new Button();
            this.tabPage4 = new TabPage();
            this.tabPage5 = new TabPage();
            this.button53 = new Button();
            this.button50 = new Button();
            this.button49 = new Button();
            this.button37 = new Button();
            this.button36 = new Button();
            this.button35 = new Button();
            this.button31 = new Button();
            this.button63 = new Button();
            this.button30 = new Button();
            this.button32 = new Button();
            this.button33 = new Button();
            this.button34 = new Button();
            this.button26 = new Button();
            this.button27 = new Button();
            this.button29 = new Button();
            this.button28 = new Button();
            this.tabPage6 = new TabPage();
            this.button70 = new Button();
            this.button61 = new Button();
            this.button60 = new Button();
            this.button59 = new Button();
            this.button58 = new Button();
            this.button51 = new Button();
            this.button52 = new Button();
            this.button69 = new Button();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.button40 = new Button();
            this.button42 = new Button();
            this.panel2 = new Panel();
            this.label2 = new Label();
            this.button39 = new Button();
            this.button38 = new Button();
            this.panel3 = new Panel();
            this.label3 = new Label();
            this.button41 = new Button();
            this.button43 = new Button();
            this.tabPage7 = new TabPage();
            this.button48 = new Button();
            this.button47 = new Button();
            this.button44 = new Button();
            this.button45 = new Button();
            this.button46 = new Button();
            this.tabPage8 = new TabPage();
            this.button56 = new Button();
            this.button57 = new Button();
            this.button55 = new Button();
            this.button67 = new Button();
            this.button68 = new Button();
            this.button54 = new Button();
            this.ConfigTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.SuspendLayout();
            // 
            // teclaFPSimple1
            // 
            this.teclaFPSimple1.BackColor = Color.FromArgb(255, 255, 192);
            this.teclaFPSimple1.ImageBack0 = (Image)resources.GetObject("teclaFPSimple1.ImageBack0");
            this.teclaFPSimple1.ImageBack1 = (Image)resources.GetObject("teclaFPSimple1.ImageBack1");
            this.teclaFPSimple1.Location = new Point(3, 382);
            this.teclaFPSimple1.Name = "teclaFPSimple1";
            this.teclaFPSimple1.Size = new Size(70, 70);
            this.teclaFPSimple1.TabIndex = 6;
            this.teclaFPSimple1.Click += new EventHandler(this.Config_Close);
            // 
            // button1
            // 
            this.button1.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button1.Location = new Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new Size(195, 38);
            this.button1.TabIndex = 7;
            this.button1.Click += new EventHandler(this.Config_AnchoLineaHead);
            // 
            // button2
            // 
            this.button2.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button2.Location = new Point(3, 47);
            this.button2.Name = "button2";
            this.button2.Size = new Size(195, 38);
            this.button2.TabIndex = 9;
            this.button2.Click += new EventHandler(this.Config_ColorHead);
            // 
            // button3
            // 
            this.button3.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button3.Location = new Point(3, 91);
            this.button3.Name = "button3";
            this.button3.Size = new Size(195, 38);
            this.button3.TabIndex = 13;
            this.button3.Click += new EventHandler(this.Config_InfoExtHead);
            // 
            // button5
            // 
            this.button5.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button5.Location = new Point(3, 91);
            this.button5.Name = "button5";
            this.button5.Size = new Size(195, 38);
            this.button5.TabIndex = 18;
            this.button5.Click += new EventHandler(this.Config_InfoExtCurve);
            // 
            // button6
            // 
            this.button6.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button6.Location = new Point(3, 47);
            this.button6.Name = "button6";
            this.button6.Size = new Size(195, 38);
            this.button6.TabIndex = 17;
            this.button6.Click += new EventHandler(this.Config_ColorCurve);
            // 
            // button7
            // 
            this.button7.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button7.Location = new Point(3, 3);
            this.button7.Name = "button7";
            this.button7.Size = new Size(195, 38);
            this.button7.TabIndex = 16;
            this.button7.Click += new EventHandler(this.Config_AnchoLineaCurve);
            // 
            // button8
            // 
            this.button8.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button8.Location = new Point(3, 91);
            this.button8.Name = "button8";
            this.button8.Size = new Size(195, 38);
            this.button8.TabIndex = 23;
            this.button8.Click += new EventHandler(this.Config_InfoExtAB);
            // 
            // button9
            // 
            this.button9.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button9.Location = new Point(3, 47);
            this.button9.Name = "button9";
            this.button9.Size = new Size(195, 38);
            this.button9.TabIndex = 22;
            this.button9.Click += new EventHandler(this.Config_ColorAB);
            // 
            // button10
            // 
            this.button10.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button10.Location = new Point(3, 3);
            this.button10.Name = "button10";
            this.button10.Size = new Size(195, 38);
            this.button10.TabIndex = 21;
            this.button10.Click += new EventHandler(this.Config_AnchoLineaAB);
            // 
            // button66
            // 
            this.button66.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button66.Location = new Point(600, 422);
            this.button66.Name = "button66";
            this.button66.Size = new Size(195, 30);
            this.button66.TabIndex = 25;
            this.button66.Click += new EventHandler(this.ConfigInfoDefault);
            // 
            // button25
            // 
            this.button25.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button25.Location = new Point(204, 135);
            this.button25.Name = "button25";
            this.button25.Size = new Size(378, 38);
            this.button25.TabIndex = 29;
            this.button25.Click += new EventHandler(this.Config_UmbralDistanceToRect);
            // 
            // button11
            // 
            this.button11.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button11.Location = new Point(3, 91);
            this.button11.Name = "button11";
            this.button11.Size = new Size(195, 38);
            this.button11.TabIndex = 36;
            this.button11.Click += new EventHandler(this.Config_InfoExtParallel);
            // 
            // button12
            // 
            this.button12.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button12.Location = new Point(3, 47);
            this.button12.Name = "button12";
            this.button12.Size = new Size(195, 38);
            this.button12.TabIndex = 35;
            this.button12.Click += new EventHandler(this.Config_ColorParallel);
            // 
            // button13
            // 
            this.button13.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button13.Location = new Point(3, 3);
            this.button13.Name = "button13";
            this.button13.Size = new Size(195, 38);
            this.button13.TabIndex = 34;
            this.button13.Click += new EventHandler(this.Config_AnchoLineaParallel);
            // 
            // button16
            // 
            this.button16.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button16.Location = new Point(204, 3);
            this.button16.Name = "button16";
            this.button16.Size = new Size(378, 38);
            this.button16.TabIndex = 40;
            this.button16.Click += new EventHandler(this.Config_UmbralCurveDistanceToPointMin);
            // 
            // button18
            // 
            this.button18.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button18.Location = new Point(204, 91);
            this.button18.Name = "button18";
            this.button18.Size = new Size(378, 38);
            this.button18.TabIndex = 41;
            this.button18.Click += new EventHandler(this.Config_UmbralGradesToRect);
            // 
            // button4
            // 
            this.button4.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button4.Location = new Point(586, 3);
            this.button4.Name = "button4";
            this.button4.Size = new Size(195, 38);
            this.button4.TabIndex = 46;
            this.button4.Click += new EventHandler(this.Config_GuieCorrectionA);
            // 
            // button62
            // 
            this.button62.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button62.Location = new Point(586, 47);
            this.button62.Name = "button62";
            this.button62.Size = new Size(195, 38);
            this.button62.TabIndex = 47;
            this.button62.Click += new EventHandler(this.Config_GuieCorrectionB);
            // 
            // ConfigTabControl
            // 
            this.ConfigTabControl.Controls.Add(this.tabPage1);
            this.ConfigTabControl.Controls.Add(this.tabPage2);
            this.ConfigTabControl.Controls.Add(this.tabPage3);
            this.ConfigTabControl.Controls.Add(this.tabPage4);
            this.ConfigTabControl.Controls.Add(this.tabPage5);
            this.ConfigTabControl.Controls.Add(this.tabPage6);
            this.ConfigTabControl.Controls.Add(this.tabPage7);
            this.ConfigTabControl.Controls.Add(this.tabPage8);
            this.ConfigTabControl.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.ConfigTabControl.Location = new Point(3, 3);
            this.ConfigTabControl.Name = "ConfigTabControl";
            this.ConfigTabControl.SelectedIndex = 0;
            this.ConfigTabControl.Size = new Size(792, 377);
            this.ConfigTabControl.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.FromArgb(192, 192, 255);
            this.tabPage1.Controls.Add(this.button65);
            this.tabPage1.Controls.Add(this.button20);
            this.tabPage1.Controls.Add(this.button23);
            this.tabPage1.Controls.Add(this.button24);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Location = new Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(784, 345);
            // 
            // button65
            // 
            this.button65.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button65.Location = new Point(204, 47);
            this.button65.Name = "button65";
            this.button65.Size = new Size(378, 38);
            this.button65.TabIndex = 52;
            this.button65.Click += new EventHandler(this.Config_UmbralHeadDistanceToPointMax);
            // 
            // button20
            // 
            this.button20.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button20.Location = new Point(204, 3);
            this.button20.Name = "button20";
            this.button20.Size = new Size(378, 38);
            this.button20.TabIndex = 50;
            this.button20.Click += new EventHandler(this.Config_UmbralDistanceToPointMin);
            // 
            // button23
            // 
            this.button23.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button23.Location = new Point(204, 91);
            this.button23.Name = "button23";
            this.button23.Size = new Size(378, 38);
            this.button23.TabIndex = 51;
            this.button23.Click += new EventHandler(this.Config_UmbralHeadGradesToRect);
            // 
            // button24
            // 
            this.button24.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button24.Location = new Point(204, 135);
            this.button24.Name = "button24";
            this.button24.Size = new Size(378, 38);
            this.button24.TabIndex = 49;
            this.button24.Click += new EventHandler(this.Config_UmbralHeadDistanceToRect);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.FromArgb(192, 255, 255);
            this.tabPage2.Controls.Add(this.button10);
            this.tabPage2.Controls.Add(this.button9);
            this.tabPage2.Controls.Add(this.button8);
            this.tabPage2.Location = new Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(784, 345);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = Color.FromArgb(192, 255, 192);
            this.tabPage3.Controls.Add(this.button21);
            this.tabPage3.Controls.Add(this.button22);
            this.tabPage3.Controls.Add(this.button64);
            this.tabPage3.Controls.Add(this.button19);
            this.tabPage3.Controls.Add(this.button14);
            this.tabPage3.Controls.Add(this.button15);
            this.tabPage3.Controls.Add(this.button17);
            this.tabPage3.Controls.Add(this.button7);
            this.tabPage3.Controls.Add(this.button6);
            this.tabPage3.Controls.Add(this.button62);
            this.tabPage3.Controls.Add(this.button5);
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.button16);
            this.tabPage3.Controls.Add(this.button18);
            this.tabPage3.Controls.Add(this.button25);
            this.tabPage3.Location = new Point(4, 28);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(784, 345);
            // 
            // button21
            // 
            this.button21.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button21.Location = new Point(367, 298);
            this.button21.Name = "button21";
            this.button21.Size = new Size(213, 38);
            this.button21.TabIndex = 54;
            this.button21.Click += new EventHandler(this.Config_GuieControlDoubleC);
            // 
            // button22
            // 
            this.button22.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button22.Location = new Point(367, 254);
            this.button22.Name = "button22";
            this.button22.Size = new Size(213, 38);
            this.button22.TabIndex = 53;
            this.button22.Click += new EventHandler(this.Config_GuieControlDoubleB);
            // 
            // button64
            // 
            this.button64.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button64.Location = new Point(367, 210);
            this.button64.Name = "button64";
            this.button64.Size = new Size(213, 38);
            this.button64.TabIndex = 52;
            this.button64.Click += new EventHandler(this.Config_GuieControlDoubleA);
            // 
            // button19
            // 
            this.button19.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button19.Location = new Point(586, 298);
            this.button19.Name = "button19";
            this.button19.Size = new Size(195, 38);
            this.button19.TabIndex = 51;
            this.button19.Click += new EventHandler(this.Config_GuieModoC);
            // 
            // button14
            // 
            this.button14.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button14.Location = new Point(586, 254);
            this.button14.Name = "button14";
            this.button14.Size = new Size(195, 38);
            this.button14.TabIndex = 50;
            this.button14.Click += new EventHandler(this.Config_GuieModoB);
            // 
            // button15
            // 
            this.button15.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button15.Location = new Point(586, 210);
            this.button15.Name = "button15";
            this.button15.Size = new Size(195, 38);
            this.button15.TabIndex = 49;
            this.button15.Click += new EventHandler(this.Config_GuieModoA);
            // 
            // button17
            // 
            this.button17.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button17.Location = new Point(204, 47);
            this.button17.Name = "button17";
            this.button17.Size = new Size(378, 38);
            this.button17.TabIndex = 48;
            this.button17.Click += new EventHandler(this.Config_UmbralDistanceToPointMax);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = Color.FromArgb(255, 255, 192);
            this.tabPage4.Controls.Add(this.button13);
            this.tabPage4.Controls.Add(this.button12);
            this.tabPage4.Controls.Add(this.button11);
            this.tabPage4.Location = new Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(784, 345);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.button53);
            this.tabPage5.Controls.Add(this.button50);
            this.tabPage5.Controls.Add(this.button49);
            this.tabPage5.Controls.Add(this.button37);
            this.tabPage5.Controls.Add(this.button36);
            this.tabPage5.Controls.Add(this.button35);
            this.tabPage5.Controls.Add(this.button31);
            this.tabPage5.Controls.Add(this.button63);
            this.tabPage5.Controls.Add(this.button30);
            this.tabPage5.Controls.Add(this.button32);
            this.tabPage5.Controls.Add(this.button33);
            this.tabPage5.Controls.Add(this.button34);
            this.tabPage5.Controls.Add(this.button26);
            this.tabPage5.Controls.Add(this.button27);
            this.tabPage5.Controls.Add(this.button29);
            this.tabPage5.Controls.Add(this.button28);
            this.tabPage5.Location = new Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(784, 345);
            this.tabPage5.Click += new EventHandler(this.Config_TabPageClick);
            // 
            // button53
            // 
            this.button53.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button53.Location = new Point(3, 132);
            this.button53.Name = "button53";
            this.button53.Size = new Size(378, 38);
            this.button53.TabIndex = 56;
            this.button53.Click += new EventHandler(this.ConfigSizeMaxTwoPoint);
            // 
            // button50
            // 
            this.button50.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button50.Location = new Point(3, 304);
            this.button50.Name = "button50";
            this.button50.Size = new Size(378, 38);
            this.button50.TabIndex = 55;
            this.button50.Click += new EventHandler(this.ConfigSoftTurnCount);
            // 
            // button49
            // 
            this.button49.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button49.Location = new Point(3, 261);
            this.button49.Name = "button49";
            this.button49.Size = new Size(378, 38);
            this.button49.TabIndex = 54;
            this.button49.Click += new EventHandler(this.ConfigSoftTurnFactor);
            // 
            // button37
            // 
            this.button37.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button37.Location = new Point(3, 218);
            this.button37.Name = "button37";
            this.button37.Size = new Size(378, 38);
            this.button37.TabIndex = 53;
            this.button37.Click += new EventHandler(this.Config_DesAngular);
            // 
            // button36
            // 
            this.button36.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button36.Location = new Point(3, 175);
            this.button36.Name = "button36";
            this.button36.Size = new Size(378, 38);
            this.button36.TabIndex = 52;
            this.button36.Click += new EventHandler(this.Config_ColorNoZolapado);
            // 
            // button35
            // 
            this.button35.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button35.Location = new Point(403, 218);
            this.button35.Name = "button35";
            this.button35.Size = new Size(378, 38);
            this.button35.TabIndex = 51;
            this.button35.Click += new EventHandler(this.Config_AlfaPositionY);
            // 
            // button31
            // 
            this.button31.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button31.Location = new Point(403, 175);
            this.button31.Name = "button31";
            this.button31.Size = new Size(378, 38);
            this.button31.TabIndex = 50;
            this.button31.Click += new EventHandler(this.Config_PercentageScreenAlfaV);
            // 
            // button63
            // 
            this.button63.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button63.Location = new Point(3, 47);
            this.button63.Name = "button63";
            this.button63.Size = new Size(378, 38);
            this.button63.TabIndex = 49;
            this.button63.Click += new EventHandler(this.ConfigDesDistanceRectoToPoint);
            // 
            // button30
            // 
            this.button30.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button30.Location = new Point(403, 132);
            this.button30.Name = "button30";
            this.button30.Size = new Size(378, 38);
            this.button30.TabIndex = 48;
            this.button30.Click += new EventHandler(this.Config_PercentageScreenAlfaH);
            // 
            // button32
            // 
            this.button32.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button32.Location = new Point(403, 304);
            this.button32.Name = "button32";
            this.button32.Size = new Size(378, 38);
            this.button32.TabIndex = 47;
            this.button32.Click += new EventHandler(this.Config_ColorPalygonInProcess);
            // 
            // button33
            // 
            this.button33.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button33.Location = new Point(403, 89);
            this.button33.Name = "button33";
            this.button33.Size = new Size(378, 38);
            this.button33.TabIndex = 46;
            this.button33.Click += new EventHandler(this.Config_MapShpAlf);
            // 
            // button34
            // 
            this.button34.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button34.Location = new Point(403, 46);
            this.button34.Name = "button34";
            this.button34.Size = new Size(378, 38);
            this.button34.TabIndex = 45;
            this.button34.Click += new EventHandler(this.Config_CorreccionCurva);
            // 
            // button26
            // 
            this.button26.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button26.Location = new Point(3, 89);
            this.button26.Name = "button26";
            this.button26.Size = new Size(378, 38);
            this.button26.TabIndex = 44;
            this.button26.Click += new EventHandler(this.Config_DistanceMinimumTwoPoint);
            // 
            // button27
            // 
            this.button27.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button27.Location = new Point(403, 262);
            this.button27.Name = "button27";
            this.button27.Size = new Size(378, 38);
            this.button27.TabIndex = 43;
            this.button27.Click += new EventHandler(this.Config_FactorPositionMachine);
            // 
            // button29
            // 
            this.button29.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button29.Location = new Point(403, 3);
            this.button29.Name = "button29";
            this.button29.Size = new Size(378, 38);
            this.button29.TabIndex = 42;
            this.button29.Click += new EventHandler(this.Config_CenterRotateMachine);
            // 
            // button28
            // 
            this.button28.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button28.Location = new Point(3, 3);
            this.button28.Name = "button28";
            this.button28.Size = new Size(378, 38);
            this.button28.TabIndex = 41;
            this.button28.Click += new EventHandler(this.Config_DistanceOutReference);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.button70);
            this.tabPage6.Controls.Add(this.button61);
            this.tabPage6.Controls.Add(this.button60);
            this.tabPage6.Controls.Add(this.button59);
            this.tabPage6.Controls.Add(this.button58);
            this.tabPage6.Controls.Add(this.button51);
            this.tabPage6.Controls.Add(this.button52);
            this.tabPage6.Controls.Add(this.button69);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Controls.Add(this.panel2);
            this.tabPage6.Controls.Add(this.panel3);
            this.tabPage6.Location = new Point(4, 28);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new Size(784, 345);
            // 
            // button70
            // 
            this.button70.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button70.Location = new Point(281, 3);
            this.button70.Name = "button70";
            this.button70.Size = new Size(275, 38);
            this.button70.TabIndex = 66;
            this.button70.Click += new EventHandler(this.ConfigUbloxGnss);
            // 
            // button61
            // 
            this.button61.Font = new Font(FontFamily.GenericSansSerif, 11F, FontStyle.Bold);
            this.button61.Location = new Point(0, 267);
            this.button61.Name = "button61";
            this.button61.Size = new Size(275, 38);
            this.button61.TabIndex = 62;
            this.button61.Click += new EventHandler(this.FilterSpeedUmbralMin);
            // 
            // button60
            // 
            this.button60.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button60.Location = new Point(0, 223);
            this.button60.Name = "button60";
            this.button60.Size = new Size(275, 38);
            this.button60.TabIndex = 58;
            this.button60.Text = "Filtro de Velocidad De Mapas";
            this.button60.Click += new EventHandler(this.FilterSpeedZeroEnable);
            // 
            // button59
            // 
            this.button59.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button59.Location = new Point(0, 179);
            this.button59.Name = "button59";
            this.button59.Size = new Size(275, 38);
            this.button59.TabIndex = 54;
            this.button59.Click += new EventHandler(this.ConfigHoraDevice);
            // 
            // button58
            // 
            this.button58.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button58.Location = new Point(0, 135);
            this.button58.Name = "button58";
            this.button58.Size = new Size(275, 38);
            this.button58.TabIndex = 50;
            this.button58.Click += new EventHandler(this.ConfigHoraAjustGPS);
            // 
            // button51
            // 
            this.button51.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button51.Location = new Point(0, 91);
            this.button51.Name = "button51";
            this.button51.Size = new Size(275, 38);
            this.button51.TabIndex = 16;
            this.button51.Text = "Seccion. En Pant. Inactivo";
            this.button51.Click += new EventHandler(this.ConfigSectionsEnablePaint);
            // 
            // button52
            // 
            this.button52.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button52.Location = new Point(0, 47);
            this.button52.Name = "button52";
            this.button52.Size = new Size(275, 38);
            this.button52.TabIndex = 12;
            this.button52.Text = "Seccionador Inactívo.";
            this.button52.Click += new EventHandler(this.ConfigSectionsToUse);
            // 
            // button69
            // 
            this.button69.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button69.Location = new Point(0, 3);
            this.button69.Name = "button69";
            this.button69.Size = new Size(275, 38);
            this.button69.TabIndex = 8;
            this.button69.Click += new EventHandler(this.ConfigGnss);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(64, 64, 64);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button40);
            this.panel1.Controls.Add(this.button42);
            this.panel1.Location = new Point(582, 234);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(200, 111);
            // 
            // label1
            // 
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 20);
            // 
            // button40
            // 
            this.button40.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button40.Location = new Point(3, 67);
            this.button40.Name = "button40";
            this.button40.Size = new Size(195, 38);
            this.button40.TabIndex = 14;
            this.button40.Click += new EventHandler(this.Config_MachineAlfaBar);
            // 
            // button42
            // 
            this.button42.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button42.Location = new Point(3, 23);
            this.button42.Name = "button42";
            this.button42.Size = new Size(195, 38);
            this.button42.TabIndex = 10;
            this.button42.Click += new EventHandler(this.Config_ColorBar);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(64, 64, 64);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.button39);
            this.panel2.Controls.Add(this.button38);
            this.panel2.Location = new Point(582, 118);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(200, 111);
            // 
            // label2
            // 
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 20);
            // 
            // button39
            // 
            this.button39.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button39.Location = new Point(3, 67);
            this.button39.Name = "button39";
            this.button39.Size = new Size(195, 38);
            this.button39.TabIndex = 14;
            this.button39.Click += new EventHandler(this.Config_MachineAlfaTriangle);
            // 
            // button38
            // 
            this.button38.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button38.Location = new Point(3, 23);
            this.button38.Name = "button38";
            this.button38.Size = new Size(195, 38);
            this.button38.TabIndex = 10;
            this.button38.Click += new EventHandler(this.Config_ColorTriangle);
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(64, 64, 64);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.button41);
            this.panel3.Controls.Add(this.button43);
            this.panel3.Location = new Point(582, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(200, 111);
            // 
            // label3
            // 
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 20);
            // 
            // button41
            // 
            this.button41.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button41.Location = new Point(3, 67);
            this.button41.Name = "button41";
            this.button41.Size = new Size(195, 38);
            this.button41.TabIndex = 14;
            this.button41.Click += new EventHandler(this.Config_MachineAlfaTractor);
            // 
            // button43
            // 
            this.button43.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button43.Location = new Point(3, 23);
            this.button43.Name = "button43";
            this.button43.Size = new Size(195, 38);
            this.button43.TabIndex = 10;
            this.button43.Click += new EventHandler(this.Config_ColorTractor);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.button48);
            this.tabPage7.Controls.Add(this.button47);
            this.tabPage7.Controls.Add(this.button44);
            this.tabPage7.Controls.Add(this.button45);
            this.tabPage7.Controls.Add(this.button46);
            this.tabPage7.Location = new Point(4, 28);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new Size(784, 345);
            // 
            // button48
            // 
            this.button48.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button48.Location = new Point(8, 189);
            this.button48.Name = "button48";
            this.button48.Size = new Size(378, 38);
            this.button48.TabIndex = 51;
            this.button48.Click += new EventHandler(this.ConfigTimerSave);
            // 
            // button47
            // 
            this.button47.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button47.Location = new Point(8, 145);
            this.button47.Name = "button47";
            this.button47.Size = new Size(378, 38);
            this.button47.TabIndex = 50;
            this.button47.Click += new EventHandler(this.ConfigTimerBar);
            // 
            // button44
            // 
            this.button44.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button44.Location = new Point(8, 57);
            this.button44.Name = "button44";
            this.button44.Size = new Size(378, 38);
            this.button44.TabIndex = 49;
            this.button44.Click += new EventHandler(this.ConfigTimerShp);
            // 
            // button45
            // 
            this.button45.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button45.Location = new Point(8, 101);
            this.button45.Name = "button45";
            this.button45.Size = new Size(378, 38);
            this.button45.TabIndex = 48;
            this.button45.Click += new EventHandler(this.ConfigTimerRMC);
            // 
            // button46
            // 
            this.button46.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button46.Location = new Point(8, 13);
            this.button46.Name = "button46";
            this.button46.Size = new Size(378, 38);
            this.button46.TabIndex = 47;
            this.button46.Click += new EventHandler(this.ConfigTimerPatron);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.button54);
            this.tabPage8.Controls.Add(this.button56);
            this.tabPage8.Controls.Add(this.button57);
            this.tabPage8.Controls.Add(this.button55);
            this.tabPage8.Location = new Point(4, 28);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new Size(784, 345);
            // 
            // button56
            // 
            this.button56.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button56.Location = new Point(4, 6);
            this.button56.Name = "button56";
            this.button56.Size = new Size(385, 38);
            this.button56.TabIndex = 60;
            this.button56.Text = "Info. Fabricante: Invisible";
            this.button56.Click += new EventHandler(this.ConfigInfoFabricante);
            // 
            // button57
            // 
            this.button57.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button57.Location = new Point(395, 50);
            this.button57.Name = "button57";
            this.button57.Size = new Size(385, 38);
            this.button57.TabIndex = 59;
            this.button57.Text = "Pausa Guardar Info.";
            this.button57.Click += new EventHandler(this.ConfigEnableInfoSaveFile);
            // 
            // button55
            // 
            this.button55.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button55.Location = new Point(4, 50);
            this.button55.Name = "button55";
            this.button55.Size = new Size(385, 38);
            this.button55.TabIndex = 58;
            this.button55.Text = "Desactivado";
            this.button55.Click += new EventHandler(this.ConfigEnableOtherConf);
            // 
            // button67
            // 
            this.button67.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button67.Location = new Point(198, 422);
            this.button67.Name = "button67";
            this.button67.Size = new Size(195, 30);
            this.button67.TabIndex = 49;
            this.button67.Click += new EventHandler(this.Config_BarAlfa);
            // 
            // button68
            // 
            this.button68.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Regular);
            this.button68.Location = new Point(198, 386);
            this.button68.Name = "button68";
            this.button68.Size = new Size(195, 30);
            this.button68.TabIndex = 50;
            this.button68.Click += new EventHandler(this.Config_Reserved);
            // 
            // button54
            // 
            this.button54.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            this.button54.Location = new Point(3, 94);
            this.button54.Name = "button54";
            this.button54.Size = new Size(385, 38);
            this.button54.TabIndex = 61;
            this.button54.Text = "Test Sensores: Desactivado";
            this.button54.Click += new EventHandler(this.ConfigTestSensor);
            // 
            // ConfigurationMain
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.ActiveCaption;
            this.ClientSize = new Size(798, 455);
            this.ControlBox = false;
            this.Controls.Add(this.button68);
            this.Controls.Add(this.button67);
            this.Controls.Add(this.ConfigTabControl);
            this.Controls.Add(this.button66);
            this.Controls.Add(this.teclaFPSimple1);
            this.Name = "ConfigurationMain";
            this.ConfigTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
