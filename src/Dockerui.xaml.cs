/*
 * Docker panel for a vector drawing application. It shows catalogue web pages in embedded
 * browsers, downloads the item a page exposes, and either imports it into the open document or
 * installs it as a font. It also has buttons for page size, selection size, units, saving and
 * printing. The constructor derives a license code from the system drive's volume serial (senha)
 * and looks it up in a remote XML list (libera); the tb_status text that lookup fills gates
 * downloads. Navigation buttons record the catalogue kind in ult_passo, which the download
 * completion handler reads together with bloqueio and nome to decide how to use the file, while
 * the language methods fill the shared message fields that the error handlers show.
 */
using System.Text;
using System.IO;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Corel.Interop.VGCore;
using Microsoft.Win32;
using Shell32;
using System.Xml;
using System.Xml.Linq;
using mshtml;



namespace LandeTra
{

    public partial class DockerUI : UserControl
    {
        /// <summary>
        /// Caption passed as the title of most message boxes; only brasileiro assigns it.
        /// </summary>
        public string alerta;
        /// <summary>
        /// Shown when copying a downloaded font fails, which includes the case where a file of that
        /// name is already in the fonts folder.
        /// </summary>
        public string mensagem_font_nok;
        public string mensagem_font_ok;
        public string mensagem_bitmap;
        /// <summary>
        /// Shown by btn_Pegar_Estampa_Click when tb_status holds neither "Paga" nor "Teste".
        /// </summary>
        public string lic;
        /// <summary>
        /// Besides mug sizing, this text is reused for save, print and unit-change failures.
        /// </summary>
        public string caneca;
        /// <summary>
        /// Shown by btn_azulejo20_Click; btn_tam_azulejo_Click shows camiseta instead.
        /// </summary>
        public string azulejo;
        public string camiseta;
        public string longdrink;
        public string folhaa4;
        public string folhaa3;
        public string vertical;
        public string horizontal;
        public string nome;
        public string fontex;
        /// <summary>
        /// Catalogue kind last chosen: "artes", "moldura" or "fontes". It selects which browser
        /// btn_Pegar_Estampa_Click reads and how wc_DownloadFileCompleted uses the file. While it
        /// is still null, a download goes through the estampas browser and completes, but no import
        /// branch matches.
        /// </summary>
        public string ult_passo;
        /// <summary>
        /// Set to "pegaimagem" just before a download starts and to "não_pega" once its completion
        /// is handled, so each started download is imported at most once.
        /// </summary>
        public string bloqueio;

        /// <summary>
        /// Stores the application object used by the document commands and starts with the estampas
        /// grid visible and the license grid and its browser hidden.
        /// </summary>
        public DockerUI(Corel.Interop.VGCore.Application app)
        {
            corelapp = app;
            InitializeComponent();
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            webbrowser_licenca.Visibility = Visibility.Hidden;
            // The WebClient events are attached here, before any button can start a download.
            wc.DownloadProgressChanged += wc_DownloadProgressChanged;
            wc.DownloadFileCompleted += wc_DownloadFileCompleted;
            // senha must run before libera, because libera compares each XML Licenca value with
            // the x4 code that senha builds; idioma runs last so it overwrites the label texts
            // from the markup.
            senha();
            libera();
            idioma();
        }

        /// <summary>
        /// Application object given to the constructor; the commands below act on its active
        /// document, page, layer or selection.
        /// </summary>
        private Corel.Interop.VGCore.Application corelapp;
        /// <summary>
        /// Download URL rebuilt from the catalogue page's "src" element by btn_Pegar_Estampa_Click.
        /// </summary>
        private string endereco;
        /// <summary>
        /// Product of the volume serial and 5.254. It keeps its value between senha calls, so once
        /// it is at least 5 the loop in senha no longer recomputes it.
        /// </summary>
        private double x2;
        /// <summary>
        /// License code built from x2. libera looks it up in the XML list, and the license form and
        /// recovery email send it.
        /// </summary>
        private string x4;
        /// <summary>
        /// Status text copied from the matching XML entry.
        /// </summary>
        private string senha3;



        /// <summary>
        /// Chooses the artes path: downloads from this page are imported with a CDR or PNG filter
        /// picked from the file name.
        /// </summary>
        private void btn_artes_Click(object sender, RoutedEventArgs e)
        {
            ult_passo = ("artes");

            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webbrowser_estampas.Navigate("http://www.evbetia.example/up/geral2.html");




        }
        /// <summary>
        /// Frames, accessories and the page opened by btn_moldes_Click all set ult_passo to
        /// "moldura", so their downloads are always imported with the CDR filter.
        /// </summary>
        private void btn_molduras_Click(object sender, RoutedEventArgs e)
        {
            ult_passo = ("moldura");
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webbrowser_estampas.Navigate("http://www.evbetia.example/up/mol/Molduras.html");




        }

        private void btn_aces_Click(object sender, RoutedEventArgs e)
        {

            ult_passo = ("moldura");

            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webbrowser_estampas.Navigate("http://www.evbetia.example/up/ace/Acessorios.html");



        }

        /// <summary>
        /// Leaves ult_passo unchanged, so a download taken from this page is handled according to
        /// the catalogue chosen before.
        /// </summary>
        private void btn_text_Click(object sender, RoutedEventArgs e)
        {

            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webbrowser_estampas.Navigate("http://www.google.com");


        }
        /// <summary>
        /// Only this button shows the fonts grid and its separate browser; when ult_passo is
        /// "fontes", btn_Pegar_Estampa_Click reads the src element from webbrowser_fonts.
        /// </summary>
        private void btn_fonts_Click(object sender, RoutedEventArgs e)
        {
            ult_passo = ("fontes");

            Grid_Estampas.Visibility = Visibility.Hidden;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Visible;
            webbrowser_fonts.Navigate("http://www.evbetia.example/up/fon/generico.html");



        }

        private void btn_moldes_Click(object sender, RoutedEventArgs e)
        {

            ult_passo = ("moldura");
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webbrowser_estampas.Navigate("http://www.evbetia.example/up/cos/Costuras.html");
        }

        /// <summary>
        /// Loads the order page into the license browser; btn_salvar_Click later fills and submits
        /// the form on that page.
        /// </summary>
        private void btn_licenca(object sender, RoutedEventArgs e)
        {


            Grid_Estampas.Visibility = Visibility.Hidden;
            Grid_Licenca.Visibility = Visibility.Visible;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;

            webbrowser_licenca.Navigate(new Uri("http://jalvador.example/pedido.aspx", UriKind.RelativeOrAbsolute));


        }


        private void btn_novo_Click(object sender, RoutedEventArgs e)
        {

            corelapp.CreateDocument();


        }

        /// <summary>
        /// Cancelling the dialog does nothing; otherwise the chosen file opens as its own document.
        /// </summary>
        private void btn_abrir_Click(object sender, RoutedEventArgs e)
        {

            OpenFileDialog dialogo = new OpenFileDialog();
            dialogo.Filter = "Arquivos do CorelDraw (*.cdr)|*.cdr|Todos (*.*)|*.*";
            if (dialogo.ShowDialog() == true)
                corelapp.OpenDocument(dialogo.FileName, 1);
        }

        /// <summary>
        /// Tries to place the file on the active layer and bring it to the front; if either call
        /// throws, the file is opened as a separate document instead.
        /// </summary>
        private void btn_image_Click(object sender, RoutedEventArgs e)
        {

            OpenFileDialog dialogo = new OpenFileDialog();
            // Three filter entries: jpg, all files and png, with jpg preselected.
            dialogo.Filter = "Arquivos do CorelDraw (*.jpg)|*.jpg|Todos (*.*)|*.*|(*.png)|*.png";
            if (dialogo.ShowDialog() == true)
            {
                try
                {



                    corelapp.ActiveLayer.Import(dialogo.FileName);
                    corelapp.ActiveSelection.OrderToFront();

                }
                catch
                {
                    corelapp.OpenDocument(dialogo.FileName, 1);
                }
            }

        }

        /// <summary>
        /// Saves the active document as CDR with all pages, overwriting an existing file and
        /// embedding the VBA project and colour profile.
        /// </summary>
        private void btn_salvaas_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialogo = new SaveFileDialog();
            dialogo.Filter = "Arquivos do CorelDraw (*.cdr)|*.cdr|Todos (*.*)|*.*";
            if (dialogo.ShowDialog() == true)
            {



                var options = new StructSaveAsOptionsClass();
                options.EmbedVBAProject = true;
                options.EmbedICCProfile = true;
                options.Filter = cdrFilter.cdrCDR;
                options.IncludeCMXData = true;


                // Texts "15" to "20" pick the file version; any other text leaves Version as the
                // options object was created.
                if (cb_save.Text == "20")
                {
                    options.Version = cdrFileVersion.cdrVersion20;
                }

                if (cb_save.Text == "19")
                {
                    options.Version = cdrFileVersion.cdrVersion19;
                }


                if (cb_save.Text == "18")
                {
                    options.Version = cdrFileVersion.cdrVersion18;
                }


                if (cb_save.Text == "17")
                {
                    options.Version = cdrFileVersion.cdrVersion17;
                }


                if (cb_save.Text == "16")
                {
                    options.Version = cdrFileVersion.cdrVersion16;
                }

                if (cb_save.Text == "15")
                {
                    options.Version = cdrFileVersion.cdrVersion15;
                }


                options.KeepAppearance = true;
                options.Overwrite = true;
                options.Range = cdrExportRange.cdrAllPages;

                try
                {
                    corelapp.ActiveDocument.SaveAs(dialogo.FileName, options);
                }
                catch
                {
                    // A failed save shows the caneca text, which brasileiro sets to the prompt to
                    // create a new document first.
                    MessageBox.Show(caneca, alerta);
                }

            }





        }

        private void btn_imprimir_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActiveDocument.PrintSettings.ShowDialog();
            }
            catch
            {
                // Printing shares the caneca text as its failure message.
                MessageBox.Show(caneca, alerta);
            }
        }




        /// <summary>
        /// Reads the element with id "src" from the current catalogue page, rewrites its text into
        /// a download URL and a file name, and starts an asynchronous download into the Windows
        /// temp folder; the import happens later in wc_DownloadFileCompleted.
        /// </summary>
        private void btn_Pegar_Estampa_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string hi = tb_status.Text;

                // Downloads are allowed only when libera found this machine's code with status
                // "Paga" or "Teste".
                if ((hi != "Paga") && (hi != "Teste"))
                {
                    MessageBox.Show(lic, alerta);
                }
                else
                {

                    // Marks the next completion as one to process; the completion handler clears
                    // the mark.
                    bloqueio = ("pegaimagem");
                    if (ult_passo == "fontes")
                    {
                        HTMLDocument doc = (HTMLDocument)webbrowser_fonts.Document;
                        IHTMLElement el = doc.getElementById("src");



                        // The text is rewritten in steps: the host name is swapped, every "bx" is
                        // removed and "png" becomes "ttf". For example, a text ending "/bxfoo.png"
                        // ends up as "/foo.ttf".
                        endereco = el.innerText;
                        endereco = endereco.Replace("evbetia", "zaltadex");
                        endereco = endereco.Replace("bx", "");
                        endereco = endereco.Replace("png", "ttf");
                        string[] partes = endereco.Split('/');
                        nome = partes[5];

                    }
                    else

                    {
                        HTMLDocument doc = (HTMLDocument)webbrowser_estampas.Document;
                        IHTMLElement el = doc.getElementById("src");

                        endereco = el.innerText;
                        endereco = endereco.Replace("evbetia", "zaltadex");
                        endereco = endereco.Replace("bx", "");
                        // Items whose URL holds "mck" keep their png extension; the others are
                        // fetched as cdr.
                        if (endereco.Contains("mck"))
                        {
                            // The name is taken as the last nine characters, so ".../x/art01.cdr"
                            // gives "art01.cdr"; a text shorter than nine characters throws into
                            // the catch.
                            nome = endereco.Substring(endereco.Length - 9);
                        }
                        else
                        {
                            endereco = endereco.Replace("png", "cdr");
                            nome = endereco.Substring(endereco.Length - 9);
                        }
                    }

                    // GetFileName drops anything up to the last separator, so "p/a12.cdr" becomes
                    // "a12.cdr". The checks below then reject names that would not point to a file
                    // inside the temp folder.
                    nome = Path.GetFileName(nome);
                    if (nome.Length == 0 || nome == "." || nome == "..")
                    {
                        MessageBox.Show("Tive um problema com essa estampa por favor avisar a RalmeDex Erro 03", alerta);
                        return;
                    }

                    // wc runs one operation at a time; starting a second download while one is in
                    // progress throws and shows the error message.
                    wc.DownloadFileAsync(
                 new Uri(endereco),
              "C:\\Windows\\Temp\\" + nome);
                }
            }
            catch
            {
                MessageBox.Show("Tive um problema com essa estampa por favor avisar a RalmeDex Erro 03", alerta);

            }


        }
        /// <summary>
        /// Single WebClient shared by all downloads; its progress and completion events are
        /// attached in the constructor.
        /// </summary>
        WebClient wc = new WebClient();

        /// <summary>
        /// When another grid is showing, this only returns to the estampas grid; otherwise it steps
        /// back in the estampas browser. Exceptions such as having no page to go back to are
        /// swallowed.
        /// </summary>
        private void btn_voltar_Click(object sender, RoutedEventArgs e)
        {




            try
            {
                if (Grid_Estampas.Visibility == Visibility.Hidden)
                {
                    Grid_Estampas.Visibility = Visibility.Visible;
                    Grid_Licenca.Visibility = Visibility.Hidden;
                    Grid_Config.Visibility = Visibility.Hidden;
                    Grid_fontes.Visibility = Visibility.Hidden;

                }
                else
                {
                    webbrowser_estampas.GoBack();

                }
            }
            catch
            {
            }
        }

        private void btn_Configurações_Click(object sender, RoutedEventArgs e)
        {

            Grid_Estampas.Visibility = Visibility.Hidden;
            Grid_Licenca.Visibility = Visibility.Hidden;

            Grid_Config.Visibility = Visibility.Visible;
            Grid_fontes.Visibility = Visibility.Hidden;







        }


        private void wc_DownloadProgressChanged(object sender,
DownloadProgressChangedEventArgs e)
        {

            // The percentage from the download event drives the bar directly, from 0 to 100.
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// A failed download (Error set) is ignored and leaves the progress bar where it stopped.
        /// On success, the file named by nome is imported or installed according to ult_passo.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                progressBar.Value = 0;
                if (bloqueio == "pegaimagem")
                {
                    bloqueio = ("não_pega");


                    if (ult_passo == "artes")
                    {


                        try
                        {


                            // The filter is chosen by Contains("cdr"), so a file kept as png
                            // because its URL held "mck" is imported as PNG.
                            if (nome.Contains("cdr") == true)
                            {
                                corelapp.ActiveLayer.Import("C:\\Windows\\Temp\\" + nome, cdrFilter.cdrCDR);
                            }

                            else
                            {
                                corelapp.ActiveLayer.Import("C:\\Windows\\Temp\\" + nome, cdrFilter.cdrPNG);
                            }
                            corelapp.ActiveSelection.OrderToFront();
                        }

                        catch
                        {
                            MessageBox.Show("Antes de pegar a estampa você precisa de um documento em aberto", alerta);

                        }
                    }





                    // Frames, accessories and moldes are always imported with the CDR filter,
                    // whatever their extension.
                    if (ult_passo == "moldura")
                    {
                        try
                        {
                            corelapp.ActiveLayer.Import("C:\\Windows\\Temp\\" + nome, cdrFilter.cdrCDR);
                            corelapp.ActiveSelection.OrderToFront();
                        }
                        catch
                        {
                            MessageBox.Show("Antes de pegar a estampa você precisa de um documento em aberto", alerta);
                        }

                    }


                    if (ult_passo == "fontes")
                    {

                        try
                        {
                            // File.Copy does not overwrite, so a font file already present in the
                            // fonts folder throws here and shows mensagem_font_nok.
                            File.Copy("C:\\Windows\\Temp\\" + nome, "C:\\Windows\\Fonts\\" + nome);
                            var app = new Shell32.Shell();
                            // The copied file is then handed to the shell folder with id 0x14
                            // through CopyHere.
                            Folder fonts = app.NameSpace(0x14);
                            fonts.CopyHere("C:\\Windows\\Fonts\\" + nome, Type.Missing);
                            MessageBox.Show(mensagem_font_ok, alerta);



                        }
                        catch
                        {
                            MessageBox.Show(mensagem_font_nok, alerta);

                        }
                    }
                }

            }
        }


        private void btn_folhaA4_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sets width and height of the active page; the A3 button below uses this height
                // as its width.
                corelapp.ActivePage.SetSize(8.267717, 11.692913);

            }
            catch
            {
                MessageBox.Show(folhaa4, alerta);

            }

        }

        private void btn_horizontal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception from the page access shows the localized horizontal text.
                corelapp.ActivePage.Orientation = cdrPageOrientation.cdrLandscape;

            }

            catch
            {
                MessageBox.Show(horizontal, alerta);

            }
        }
        private void btn_vertical_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActivePage.Orientation = cdrPageOrientation.cdrPortrait;

            }

            catch
            {
                MessageBox.Show(vertical, alerta);

            }
        }

        private void btn_folhaA3_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                corelapp.ActivePage.SetSize(11.692913, 16.535433);

            }
            catch
            {
                MessageBox.Show(folhaa3, alerta);

            }
        }

        private void btn_tam_caneca_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Resizes the current selection to a fixed width and height; if the call throws,
                // the caneca text is shown.
                corelapp.ActiveSelection.SetSize(7.874016, 3.543307);

            }
            catch
            {
                MessageBox.Show(caneca, alerta);

            }
        }



        /// <summary>
        /// On failure this shows camiseta, not azulejo.
        /// </summary>
        private void btn_tam_azulejo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActiveSelection.SetSize(5.905512, 5.905512);

            }
            catch
            {
                MessageBox.Show(camiseta, alerta);

            }

        }


        private void btn_azulejo20_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActiveSelection.SetSize(7.874016, 7.874016);

            }
            catch
            {
                MessageBox.Show(azulejo, alerta);

            }
        }

        private void btn_tam_camiseta_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActiveSelection.SetSize(7.480315, 11.023622);

            }
            catch
            {
                MessageBox.Show(camiseta, alerta);

            }
        }

        private void btn_bitmap_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Nothing happens when no shape is selected.
                if (corelapp.ActiveSelection.Selected == true)
                {

                    // Converts the selection to an RGB bitmap at resolution 300 with normal
                    // anti-aliasing.
                    corelapp.ActiveSelection.ConvertToBitmapEx(cdrImageType.cdrRGBColorImage, false, true, 300, cdrAntiAliasingType.cdrAntiAliasingNormal, true, false, 95);

                }

            }
            catch
            {
                MessageBox.Show(mensagem_bitmap, alerta);

            }

        }
        private void btn_long_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActiveSelection.SetSize(2.559055, 3.543307);

            }
            catch
            {
                MessageBox.Show(longdrink, alerta);

            }
        }
        private void btn_cm_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // The application unit is set first, so if the document call below throws, the
                // application unit stays changed; the message title here is a literal string.
                corelapp.Unit = cdrUnit.cdrCentimeter;
                corelapp.ActiveDocument.Unit = cdrUnit.cdrCentimeter;
            }
            catch
            {
                MessageBox.Show(caneca, "centimetrer");
            }

        }

        private void btn_mm_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                corelapp.Unit = cdrUnit.cdrMillimeter;
                corelapp.ActiveDocument.Unit = cdrUnit.cdrMillimeter;
            }
            catch
            {
                MessageBox.Show(caneca, "milimetrer");
            }

        }

        /// <summary>
        /// Picks label texts from the native name of the thread culture, such as "português
        /// (Brasil)" or "English (United States)". Each test runs independently and a later match
        /// would overwrite an earlier one; when nothing matches, the labels keep their markup
        /// texts.
        /// </summary>
        private void idioma()
        {
            string currCulture = System.Threading.Thread.CurrentThread.CurrentCulture.NativeName;

            if (currCulture.Contains("por"))
            {
                brasileiro();
            }
            if (currCulture.Contains("Deutsch"))
            {
                alemanha();
            }
            if (currCulture.Contains("espa"))
            {
                espanhol();
            }
            if (currCulture.Contains("English"))
            {
                americano();
            }
        }


        private void btn_brasi_Click(object sender, RoutedEventArgs e)
        {
            brasileiro();

        }

        private void btn_usa_Click(object sender, RoutedEventArgs e)
        {
            americano();



        }

        private void btn_espa_Click(object sender, RoutedEventArgs e)
        {

            espanhol();



        }

        private void btn_alema_Click(object sender, RoutedEventArgs e)
        {
            alemanha();



        }

        private void btn_power_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (corelapp.ActiveSelection.Selected == true)
                {
                    // Shapes is indexed from 1, so this is the first selected shape.
                    var shape = corelapp.ActiveSelection.Shapes[1];
                    MessageBox.Show("power clipe ativado", "alerta");

                }

            }
            catch
            {
                MessageBox.Show(mensagem_bitmap, alerta);

            }
        }

        /// <summary>
        /// Only this language method sets the message fields. The other three change labels only,
        /// so the messages keep whatever was last assigned.
        /// </summary>
        private void brasileiro()
        {
            lbl_Estampas.Content = " Estampas";
            lbl_molduras.Content = "Molduras";
            lbl_acessor.Content = "Acessórios";
            lbl_textos.Content = "Textos";
            lbl_fontes.Content = "Fontes";
            lbl_moldes.Content = "Moldes";
            lbl_licenças.Content = "Licença";
            lbl_abrir.Content = "Abrir";
            lbl_image.Content = "Image";
            lbl_saveas.Content = "Savar Como";
            lbl_imprimir.Content = "Imprimir";
            lbl_pegararte.Content = "Pegar Arte";
            lbl_voltar.Content = "Voltar";
            lbl_config.Content = "Configurar";

            alerta = "RalmeDex";
            mensagem_font_nok = "Essa fonte já está instalada no seu computador";
            mensagem_font_ok = "Fonte instalada com sucesso.";
            mensagem_bitmap = "Clique em uma imagem chapada tipo png ou jpg para converter em bitmap";
            lic = "Você precisa de uma Licença de Teste, entre em contato com pelo whats +55 (11) 90000-0000.";
            caneca = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";
            azulejo = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";
            camiseta = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";
            longdrink = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";
            // These assignments overwrite the four above, so caneca, azulejo, camiseta and
            // longdrink all show the new-document prompt.
            caneca = "Clique no botão Novo antes de usar essa função";
            azulejo = "Clique no botão Novo antes de usar essa função";
            camiseta = "Clique no botão Novo antes de usar essa função";
            longdrink = "Clique no botão Novo antes de usar essa função";
            folhaa4 = "Clique no botão Novo antes de usar essa função";
            folhaa3 = "Clique no botão Novo antes de usar essa função";
            vertical = "Clique no botão Novo antes de usar essa função";
            horizontal = "Clique no botão Novo antes de usar essa função";
            // This replaces the bitmap message set earlier in this method.
            mensagem_bitmap = "Para converter em bitmap a imagem ou a foto deve estar selecionada";
        }
        private void americano()
        {
            lbl_Estampas.Content = " Prints";
            lbl_molduras.Content = "Frames";
            lbl_acessor.Content = "Accessories";
            lbl_textos.Content = "Texts";
            lbl_fontes.Content = "Sources";
            lbl_moldes.Content = "Molds";
            lbl_licenças.Content = "Key";
            lbl_abrir.Content = "Open";
            // The image button label is cleared in this language and in the two that follow.
            lbl_image.Content = "";
            lbl_saveas.Content = "Save as";
            lbl_imprimir.Content = "Print out";
            lbl_pegararte.Content = "Download Art";
            lbl_voltar.Content = "Back";
            lbl_config.Content = "Setup";
        }
        private void espanhol()
        {
            lbl_Estampas.Content = " impresiones";
            lbl_molduras.Content = "marcos";
            lbl_acessor.Content = "accesorios";
            lbl_textos.Content = "textos";
            lbl_fontes.Content = "fuentes";
            lbl_moldes.Content = "moldes";
            lbl_licenças.Content = "licencia";
            lbl_abrir.Content = "abierto";
            lbl_image.Content = "";
            lbl_saveas.Content = "Guardar como";
            lbl_imprimir.Content = "impresión";
            lbl_pegararte.Content = "Descargar Arte";
            lbl_voltar.Content = "regreso";
            lbl_config.Content = "configurar";
        }
        private void alemanha()
        {
            lbl_Estampas.Content = " Drucke";
            lbl_molduras.Content = "Frames";
            lbl_acessor.Content = "Zuhause";
            lbl_textos.Content = "Texte";
            lbl_fontes.Content = "Quellen";
            lbl_moldes.Content = "Formen";
            lbl_licenças.Content = "Herunterladen";
            lbl_abrir.Content = "Öffnen";
            lbl_image.Content = "";
            lbl_saveas.Content = "Speichern unter";
            lbl_imprimir.Content = "zu drucken";
            lbl_pegararte.Content = "Art herunterladen";
            lbl_voltar.Content = "zurückkehren";
            lbl_config.Content = "Einrichten";
        }



        /// <summary>
        /// Recomputes the code and repeats the remote lookup, refreshing the license boxes and the
        /// tb_status gate.
        /// </summary>
        private void btn_verifica_Click(object sender, RoutedEventArgs e)
        {

            senha();
            libera();
        }

        /// <summary>
        /// Emails the contact fields and the license code to support. If sending throws, the user
        /// gets the alternative message and the license browser opens the order page.
        /// </summary>
        private void btn_recuperar_Click(object sender, RoutedEventArgs e)
        {
            senha();

            // Sends over SMTP on port 587 with TLS enabled and fixed account credentials.
            SmtpClient client = new SmtpClient();
            client.Host = "smtp.gmail.com";
            client.EnableSsl = true;
            client.Port = 587;
            client.Credentials = new NetworkCredential("envio@mail.example", "<SMTP_PASSWORD>");


            MailMessage message = new MailMessage();

            message.Sender = new MailAddress("envio@mail.example", "ENVIADOR");
            message.From = new MailAddress("envio@mail.example", "Simulador de Muckup");
            message.To.Add(new MailAddress("suporte@mail.example", "Trocar Serial"));

            message.Subject = "Contato";
            // The body is HTML, with line breaks between the name, email, message and license
            // code.
            message.Body = (" Mensagem do site:<br/> Nome:  " + tb_nome3.Text + "<br/> Email : " + tb_email3.Text + " <br/> Mensagem : " + tb_whats3.Text + " <br/> licença : " + x4);
            message.IsBodyHtml = true;
            message.Priority = System.Net.Mail.MailPriority.High;

            try
            {
                client.Send(message);
                MessageBox.Show("Seus dados foram salvos com sucesso, entre em contato pelo whatsapp +55 (11) 90000-0000 informe o seu nome para liberar a licença", "Mockup UP");
            }
            catch (Exception)
            {
                MessageBox.Show("Erro ao salvar seus dados entre em contato pelo whatsapp +55 (11) 90000-0000 informe o seu nome para liberar a licença", "Mockup UP");
                webbrowser_licenca.Navigate(new Uri("http://jalvador.example/pedido.aspx", UriKind.RelativeOrAbsolute));

            }
            finally
            {
                message = null;
            }
        }

        /// <summary>
        /// Checks that name, WhatsApp and email are filled, in that order, then copies them and the
        /// license code into the order page loaded in the license browser and submits it.
        /// </summary>
        private void btn_salvar_Click(object sender, RoutedEventArgs e)
        {

            // The document is taken before the checks and used only inside the try block.
            mshtml.IHTMLDocument3 doc = (mshtml.IHTMLDocument3)webbrowser_licenca.Document;
            if (tb_nome2.Text != "")
            {
                if (tb_whats2.Text != "")
                {
                    if (tb_email2.Text != "")
                    {
                        try
                        {
                            // getElementById returns null for an id the page lacks, and the
                            // resulting exception lands in the catch; the last call submits the
                            // form by clicking its button.
                            doc.getElementById("ctl00_MainContent_TextBox_nome").setAttribute("value", tb_nome2.Text, 1);
                            doc.getElementById("ctl00_MainContent_TextBox_email").setAttribute("value", tb_email2.Text, 1);
                            doc.getElementById("ctl00_MainContent_TextBox_telefone_fixo").setAttribute("value", tb_whats2.Text, 1);
                            doc.getElementById("ctl00_MainContent_TextBox_licenca").setAttribute("value", x4, 1);
                            doc.getElementById("ctl00_MainContent_ImageButton_salvar").click();
                            MessageBox.Show("Seus dados foram salvos com sucesso, entre em contato pelo whats app +55 (11) 90000-0000 informe o seu nome para liberar a licença", "Mockup UP");
                        }

                        catch
                        {
                            MessageBox.Show("Erro ao salvar seus dados entre em contato pelo whats app +55 (11) 90000-0000 informe o seu nome para liberar a licença", "Mockup UP");

                        }
                    }
                    else
                    {
                        MessageBox.Show("Digite o seu e-mail.", "Mockup UP");
                    }
                }
                else
                {
                    MessageBox.Show("Digite o seu WhatsApp.", "Mockup UP");

                }
            }

            else
            {
                MessageBox.Show("Digite o seu Nome.", "Mockup UP");
            }
        }

        /// <summary>
        /// Win32 call that fills the volume serial number of a drive root; the two buffers receive
        /// the volume label and the file system name.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
            string PathName,
            StringBuilder VolumeNameBuffer,
            uint VolumeNameSize,
            ref uint VolumeSerialNumber,
            ref uint MaximumComponentLength,
            ref uint FileSystemFlags,
            StringBuilder FileSystemNameBuffer,
            uint FileSystemNameSize);

        /// <summary>
        /// Builds x4 from the system drive's volume serial; constructor, btn_verifica_Click and
        /// btn_recuperar_Click call it.
        /// </summary>
        private void senha()
        {
            string Drive = "C:\\";
            // Keeps only the drive letter and re-appends ":\\", so "C:\\" stays "C:\\".
            Drive = Drive.Substring(0, 1) + ":\\";
            uint serial = 0;
            uint maxCompLen = 0;
            StringBuilder VolLabel = new StringBuilder(256);
            uint VolFlags = 0;
            StringBuilder FSName = new StringBuilder(256);

            // A zero return means the call failed; the method then waits three seconds and
            // continues with the serial still 0.
            if (GetVolumeInformation(Drive, VolLabel, (uint)VolLabel.Capacity, ref serial, ref maxCompLen, ref VolFlags, FSName, (uint)FSName.Capacity) == 0)
                Thread.Sleep(3000);

            while (x2 < 5.0)
            {
                // Scales the serial by 5.254; for serial 1000 this gives 5254.
                x2 = 5.254 * serial;
            }

            // Separators from the culture-dependent number text are removed. For example, 15.762
            // becomes "15.762ATD" and then "15762ATD", and 5254 becomes "5254ATD".
            x4 = (x2.ToString() + "ATD");
            x4 = x4.Replace(",", "");
            x4 = x4.Replace(".", "");
            x4 = x4.Replace("-", "");
        }


        /// <summary>
        /// Downloads the license list and shows the entry whose Licenca equals x4 in the license
        /// boxes; tb_status then gates btn_Pegar_Estampa_Click.
        /// </summary>
        private void libera()
        {

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so the reader loads the
                // document without fetching external entities.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;

                XElement xml;
                using (XmlReader reader = XmlReader.Create("http://jalvador.example/licenca.xml", settings))
                {
                    xml = XElement.Load(reader);
                }

                // Each child element of the root is one license entry, read through attributes.
                IEnumerable<XElement> alunos = xml.Elements();

                foreach (var item in alunos)
                {
                    //nome
                    string id1 = item.Attribute("Nome").Value;
                    // Attribute returns null for a missing attribute, so an entry lacking any of
                    // these six throws and the whole lookup ends in the catch message.
                    string id2 = item.Attribute("Celular").Value;
                    string id3 = item.Attribute("Email").Value;
                    string id4 = item.Attribute("Data_Atual").Value;
                    string id5 = item.Attribute("Status").Value;
                    string id6 = item.Attribute("Licenca").Value;

                    // A match fills the boxes and stops the loop, overwriting any clearing done
                    // for earlier entries. With no match, the boxes end up empty; with no entries
                    // at all, they are left as they were.
                    if (id6 == x4)
                    {
                        tb_nome.Text = id1;
                        tb_email.Text = id3;
                        tb_whats.Text = id2;
                        tb_data.Text = id4;
                        tb_status.Text = id5;
                        senha3 = id5;
                        break;
                    }
                    else
                    {

                        tb_nome.Text = "";
                        tb_email.Text = "";
                        tb_whats.Text = "";
                        tb_data.Text = "";
                        tb_status.Text = "";

                    }









                }
            }
            catch
            {
                // Covers download, parse and missing-attribute failures alike with one connection
                // message.
                MessageBox.Show("Verifique a sua conexão com a internet, para usar as estampas", "RalmeDex");
            }



        }
    }
}
