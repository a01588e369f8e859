using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;


namespace Tastiera
{
    static class Program
    {
        //stile per la tastiera es gestione di font cambiano con TouchScreen
        // 0 = normale non cambia niente
        // 1 = normale
        // 2 = medio
        // 3 = touch screen

        public enum Stile {Nessuno=0,Normale = 1, Medio = 2, Touch = 3, }


        public static float percentualeFontNormale = 1;     //per tastiera e per bottoni piccoli
        public static float percentualeFontMedio = 1.2F;     //per tastiera e per bottoni piccoli
        public static float percentualeFontTouchScreen = 1.45F;  //per tastiera e per bottoni piccoli


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// <param name="param">
        /// 					param[0]   //Posizione verticale della tastiera
        /// 					param[1]   //StileDiDisplay Per settare font-size
        /// </param>
        [STAThread]
        static void Main(string[] param)
        {
            try
            {

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The library is resolved against the current working directory, so the program
                // must be started from the folder that holds it.
                Assembly assembly = Assembly.LoadFrom("ControlliTouchScreen.dll");
                Form form = (Form)assembly.CreateInstance("ControlliTouchScreen.UIInputTouchScreen.FormTastieraAdv", false, BindingFlags.CreateInstance, null, null, System.Globalization.CultureInfo.CurrentCulture, null);

                form.Font = new Font("Segoe UI", 8.25f); 
                               
                // per comonicare a tastiera di scalare
                form.GetType().InvokeMember("RunOnProcess", BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.Public, null, form, new object[] { true });

                if (param != null)
                {
                    if (param.Length >= 2)
                    {
                        try
                        {
                            int ist= Convert.ToInt32(param[1]);
                            // Zero or negative leaves the default font; a value that is not a
                            // number throws and is swallowed, so the keyboard still starts
                            // unscaled.
                            if (ist > 0)
                            {
                                Stile stile = (Stile)ist;
                                // The style multiplier is combined with the screen ratio, so Touch
                                // on a 1920x1080 screen gives 1.45 * 1.40625 ≈ 2.04, and 8.25 pt
                                // becomes about 16.8 pt.
                                float percentualeFont = GetRate(stile);

                                float fontsize = form.Font.Size * percentualeFont;

                                FontStyle fStyle = form.Font.Style;
                                fStyle |= FontStyle.Bold;

                                form.Font = new Font(form.Font.FontFamily.Name, fontsize, fStyle);

                                // Showing and hiding the form once creates its handle with the new
                                // font, so the width used for centring below reflects the enlarged
                                // layout.
                                form.Show();
                                form.Hide();

                            }

                        }
                        catch
                        {
                        }
                    }

                    
                    if (param.Length >= 1)
                    {
                        // A non-numeric offset throws here and the outer catch reports it and
                        // ends the program without showing the keyboard.
                        int top = Convert.ToInt32(param[0]);
                        Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                       
                        int left = (workingArea.Width - form.Width) / 2; 
                        // The keyboard's top edge sits halfway between the given offset and the
                        // bottom of the working area; e.g. height 1040, top 200 gives y = 620.
                        int y = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - top) / 2 + top; 

                        form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                        form.Location = new Point(left, y);

                    }

                }

                
                Application.Run(form);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Tastiera", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        public static float GetRate(Stile stile) 
        {

            float percentualeTouchScreen = GetRateScreen();

            float percentualeFont = 1.0f;
            switch (stile)
            {
                case Stile.Normale:
                    percentualeFont = percentualeFontNormale;
                    break;
                case Stile.Medio:
                    percentualeFont = percentualeFontMedio;
                    break;
                case Stile.Touch:
                    percentualeFont = percentualeFontTouchScreen;
                    break;
                // Nessuno also cancels the screen ratio, so the result stays 1.0.
                case Stile.Nessuno:
                    percentualeTouchScreen = 1.0f;
                    break;
                default:
                    break;
            }

            // The screen ratio only ever enlarges the font: on screens smaller than 1024x768 it is
            // ignored rather than shrinking the keys.
            if (percentualeTouchScreen > 1)
            {
                return percentualeFont * percentualeTouchScreen;
            }

            return percentualeFont;
           


        }



        //percentualeFont è la rappresentazione del rapporto tra il font-size da utilizzare
        // in funzione del monitor ove viene utilizzato la tastiera
        // se e` a 1.0f allora e` il monitor 1024x768


        public static float GetRateScreen()
        {
            float percentualeTouchScreen = 1.0f;

            Rectangle schermo = Screen.PrimaryScreen.Bounds;
            if (schermo.Width != 1024 || schermo.Height != 768)
            {
                float ratiow = (float)(schermo.Width / 1024.0);
                float ratioh = (float)(schermo.Height / 768.0);
                            
                // scelgo il minore
                percentualeTouchScreen = Math.Min(ratiow, ratioh);
            }

            return percentualeTouchScreen;
        }



    }
}
