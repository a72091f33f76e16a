/*
 * Lets the user pick a station from a list filtered as they type, then shows the departures or
 * arrivals fetched for it, with a button at the top of the results that switches direction.
 * Filtering runs UpdateGares on a worker thread, which raises OnUpdateDone into EndGaresUpdate.
 * Each InputProcessor query runs validateInput on a worker thread and reports back through
 * endQuery. Both callbacks re-enter themselves with BeginInvoke when called off the UI thread, so
 * the controls are only touched there. lockApp disables input before each query or filter worker
 * starts, and unlockApp restores it when the callback finishes; lastQuery and the two
 * per-direction result caches carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using fr.talvatec.transit;
using fr.talvatec.transit.utils;
using fr.talvatec.transit.controls;
using static MichyPrima.ManilaDotNetSDK.KListControl;
using System.IO;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using fr.talvatec.transit.enums;
namespace fr.talvatec.transit.forms
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matches the parameters of InputProcessor.ProcessingDone so endQuery can be queued back
        /// onto the UI thread with BeginInvoke.
        /// </summary>
        private delegate void EndQueryDelegate(InputProcessor processor, string headerText, Boolean hideInput, string errorMessage, ParsingResult results, ResultType resultsType);
        /// <summary>
        /// True when the form was opened for arrivals; it hides the Transilien section and menu
        /// toggles and is copied onto every listed station item.
        /// </summary>
        private bool _dftArrivee;

        /// <summary>
        /// The query behind the list now shown; the Refresh button reruns it and the favourite
        /// button stores its Query.
        /// </summary>
        private InputProcessor lastQuery;

        private delegate void EndGaresUpdateDelegate(string filter);
        /// <summary>
        /// Raised from the UpdateGares worker thread, with EndGaresUpdate as its only shown
        /// subscriber.
        /// </summary>
        private event EndGaresUpdateDelegate OnUpdateDone;
        /// <summary>
        /// Cached result lists per direction, including the inserted toggle button; null means not
        /// fetched since the last resetFields.
        /// </summary>
        List<IKListItem> resultsDepart;
        List<IKListItem> resultsArrivee;

        /// <summary>
        /// The embedded station XML is parsed once for each form, since its items carry the form's
        /// direction; the same item objects are re-added to the list on each filter pass.
        /// </summary>
        List<GareListItem> gares = null;

        /// <summary>
        /// Station identifier from the last successful result, used to build the departures and
        /// arrivals queries.
        /// </summary>
        private string lastGare;
        private string lastVille;
        /// <summary>
        /// Current filter, always lowercase; written on the UI thread before each UpdateGares
        /// thread starts.
        /// </summary>
        private string _filter = "";
        private MichyPrima.ManilaDotNetSDK.KListControl KListControl1;
        private MichyPrima.ManilaDotNetSDK.ManilaHeader Header;
        private MichyPrima.ManilaDotNetSDK.ManilaNewTextBox textBoxVille;
        private System.Windows.Forms.Panel Panel1;
        private ButtonListItem BoutonDeparts;
        private MichyPrima.ManilaDotNetSDK.ManilaNewTextBox StatusBar;
        private ButtonListItem BoutonArrivees;
        private System.Windows.Forms.Timer TimerInit;
        private GlossButton okButton;
        private System.ComponentModel.IContainer components;
        private MenuItem MenuItem1;
        private MenuItem MenuRetour;
        private MenuItem MenuReset;
        private GlossButton btnFavorite;
        /// <summary>
        /// Direction currently displayed, saved with a new favourite.
        /// </summary>
        private bool modeDepart = true;
        /// <summary>
        /// True while the OK button filters stations; false once results are shown and it acts as
        /// Refresh.
        /// </summary>
        private bool searchMode = true;
        private MenuItem menuItemTransiliens;
        private MenuItem menuItemTrains;
        private MainMenu mainMenu1;
        private MenuItem menuItem3;

        /// <summary>
        /// Passing true removes the Transilien, separator and Trains menu entries, because in
        /// arrival mode EndGaresUpdate never lists the Transilien section and always lists the
        /// train section.
        /// </summary>
        public MainForm(bool arrivee)
        {
            InitializeComponent();
            _dftArrivee = arrivee;
            if (arrivee)
            {
                MenuItem1.MenuItems.Remove(menuItemTransiliens);
                MenuItem1.MenuItems.Remove(menuItem3);
                MenuItem1.MenuItems.Remove(menuItemTrains);
            }
            btnFavorite.Text = Properties.Resources.BUTTON_ADD_FAVORITE;
        }

        private void mainForm_Load(object sender, System.EventArgs e)
        {
            // Must be subscribed before resetFields below: resetFields starts the UpdateGares
            // thread, and raising OnUpdateDone with no subscriber would throw a
            // NullReferenceException.
            OnUpdateDone += EndGaresUpdate;
            // The direction buttons are 70 or 35 pixels high, slightly shorter than the 80 or 40
            // used for station rows.
            int listHeight;
            if (Program.LargeScreen)
            {
                listHeight = 70;
            }
            else
            {
                listHeight = 35;
            }
            menuItemTransiliens.Checked = Program.ShowTransiliens;
            menuItemTrains.Checked = Program.ShowTrains;
            BoutonDeparts = new ButtonListItem();
            // YIndex 0 because endQuery inserts this button at the head of the results list.
            BoutonDeparts.YIndex = 0;
            BoutonDeparts.Height = listHeight;
            BoutonDeparts.OnClick += new ButtonListItem.Click(AfficherDeparts);
            BoutonDeparts.Text = Properties.Resources.BUTTON_SHOW_DEPARTURE;

            BoutonArrivees = new ButtonListItem();
            BoutonArrivees.YIndex = 0;
            BoutonArrivees.Height = listHeight;
            BoutonArrivees.OnClick += new ButtonListItem.Click(AfficherArrivees);
            BoutonArrivees.Text = Properties.Resources.BUTTON_SHOW_ARRIVAL; 
            resetFields();
            // The connection test runs on its own thread; the form neither locks nor waits for it.
            ConnectionTest c = new ConnectionTest();
            Thread th = new Thread(new ThreadStart(c.Test));
            th.Start();
        }

        private void AfficherArrivees(object sender)
        {
            InputProcessor input = new InputProcessor();
            // lastGare comes from the last successful endQuery, so this only targets a station
            // after a result has been shown.
            input.Query = Program.UrlPathTrainsArrivee + "gare=" + lastGare;
            input.OnProcessingDone += new InputProcessor.ProcessingDone(endQuery);
            // With no cached arrivals the query runs in the background and endQuery displays and
            // caches the result; otherwise the cached list, toggle button included, is shown at
            // once.
            if (resultsArrivee == null)
            {
                StatusBar.Text = Properties.Resources.STATUS_SEARCHING;
                lockApp(); 
                Thread th = new Thread(new ThreadStart(input.validateInput));
                th.Start();
            }
            else
            {
                // The new processor and direction are kept even when the cache is used, so Refresh
                // and the favourite button use the arrival query.
                lastQuery = input; 
                modeDepart = false;
                KListControl1.Clear();
                foreach (IKListItem i in resultsArrivee)
                {
                    KListControl1.AddItem(i);
                }
                Header.Text = textBoxVille.Text + " - " + Properties.Resources.HEADER_TRAINS_ARRIVEE;
            }
        }

        /// <summary>
        /// Mirror of AfficherArrivees for the departures direction and its cache.
        /// </summary>
        private void AfficherDeparts(object sender)
        {
            InputProcessor input = new InputProcessor();
            input.Query = Program.UrlPathTrainsDepart + "gare=" + lastGare;
            input.OnProcessingDone += new InputProcessor.ProcessingDone(endQuery);
            if (resultsDepart == null)
            {
                StatusBar.Text = Properties.Resources.STATUS_SEARCHING;
                lockApp();
                Thread th = new Thread(new ThreadStart(input.validateInput));
                th.Start();
            }
            else
            {
                lastQuery = input;
                modeDepart = true;
                KListControl1.Clear();
                foreach (IKListItem i in resultsDepart)
                {
                    KListControl1.AddItem(i);
                }
                Header.Text = textBoxVille.Text + " - " + Properties.Resources.HEADER_TRAINS_DEPART;
            }
        }

        private void MenuRetour_Click(object sender, System.EventArgs e)
        {
            CoreHelper.ShowSip(false);
            Hide();
        }

        /// <summary>
        /// Called on the UI thread before a worker starts, so no second filter or query can be
        /// started from these controls until unlockApp runs.
        /// </summary>
        public void lockApp()
        {
            okButton.Enabled = false;
            MenuItem1.Enabled = false;
            textBoxVille.Enabled = false;
            KListControl1.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void unlockApp()
        {
            MenuItem1.Enabled = true;
            okButton.Enabled = true;
            textBoxVille.Enabled = true;
            KListControl1.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Lowercasing into _filter before the thread starts lets UpdateGares read the new value
        /// instead of the previous one.
        /// </summary>
        private void filterContent(string filter)
        {
            lockApp();
            _filter = filter.ToLower();
            Thread th = new Thread(new ThreadStart(UpdateGares));
            th.Start();
        }

        /// <summary>
        /// Returns the form to station search: clears both caches and lastQuery so the next station
        /// cannot show the previous station's trains, then rebuilds the unfiltered list.
        /// </summary>
        private void resetFields()
        {
            if (_dftArrivee)
            {
                Header.Text = Properties.Resources.HEADER_SELECTION_GARE_ARRIVEE;
            }
            else
            {
                Header.Text = Properties.Resources.HEADER_SELECTION_GARE_DEPART;
            }
            textBoxVille.Text = "";
            btnFavorite.Visible = false;
            btnFavorite.Enabled = false;
            textBoxVille.Visible = true;
            textBoxVille.Enabled = true;
            menuItemTrains.Enabled = true;
            menuItemTransiliens.Enabled = true;
            StatusBar.Text = Properties.Resources.STATUS_CHOICE;
            searchMode = true;
            okButton.Text = Properties.Resources.BUTTON_FILTER;
            okButton.Visible = false;
            textBoxVille.Enabled = true;
            resultsArrivee = resultsDepart = null;
            lastQuery = null;
            filterContent("");
            CoreHelper.ShowSip(true);
        }

        private void textBoxVille_Click(object sender, System.EventArgs e)
        {
            CoreHelper.ShowSip(true);
        }

        private void textBoxVille_GotFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Every key release starts a new filter pass, so typing a name runs one UpdateGares thread
        /// for each key.
        /// </summary>
        private void textBoxVille_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                CoreHelper.ShowSip(false);
            }
            filterContent(textBoxVille.Text.ToLower());
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            if (Program.EnableHapticFeedback) { CoreHelper.hapticFeedback(); }
            // In search mode the button filters; after results are shown it reruns lastQuery,
            // whose OnProcessingDone is still wired to endQuery, replacing the cache for that
            // direction.
            if (searchMode)
            {
                CoreHelper.ShowSip(false);
                filterContent(textBoxVille.Text.ToLower());
            }
            else
            {
                lockApp();
                StatusBar.Text = Properties.Resources.STATUS_REFRESHING;
                Thread th = new Thread(new ThreadStart(lastQuery.validateInput));
                th.Start();
            }
        }

        private void MenuReset_Click(object sender, EventArgs e)
        {
            resetFields();
        }

        /// <summary>
        /// Builds a town query from the text box; under three characters the query is emptied, so
        /// "Ab" sends an empty Query to validateInput.
        /// </summary>
        private void processQuery()
        {
            lockApp();
            StatusBar.Text = Properties.Resources.STATUS_SEARCHING;
            InputProcessor input = new InputProcessor();
            input.Query = Program.UrlPathVilleDepart + "ville=" + textBoxVille.Text;
            if (textBoxVille.Text.Length < 3)
            {
                input.Query = "";
            }
            input.OnProcessingDone += new InputProcessor.ProcessingDone(endQuery);
            Thread th = new Thread(new ThreadStart(input.validateInput));
            th.Start();
        }

    /// <summary>
    /// Runs on a worker thread; the station list is parsed only on the first pass and then reused.
    /// </summary>
    public void UpdateGares()
    {
    	if (gares == null) {
    		LoadStationsFromXML();
    	} 
    	OnUpdateDone(_filter);
	}
	
	public void EndGaresUpdate(string filter)
	{
		// Called from the worker thread, this queues itself onto the UI thread and returns at
		// once; the list rebuild happens in the queued call.
		if (this.InvokeRequired)
		{
			EndGaresUpdateDelegate callback = new EndGaresUpdateDelegate(EndGaresUpdate);
            this.BeginInvoke(callback, new object[] { filter});
        }
		else
		{
			int listHeight;
            if (Program.LargeScreen)
            {
                listHeight = 80;
            }
            else
            {
                listHeight = 40;
            }
	        // BeginUpdate and EndUpdate bracket the rebuild, and the running count gives every
	        // separator and station a consecutive YIndex.
	        KListControl1.BeginUpdate();
	        KListControl1.Clear();

	        MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem resultSNCF = new MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem();
            resultSNCF.Text = "Gares SNCF";
            MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem resultTransilien = new MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem();
            resultTransilien.Text = "Transiliens";

            int count = 0;
	        // In arrival mode this section is always shown, since the Trains toggle is removed
	        // from the menu there.
	        if (Program.ShowTrains || _dftArrivee)
	        {
                resultSNCF.YIndex = count++;
                KListControl1.AddItem(resultSNCF);
                foreach (GareListItem gare in gares)
	            {
                    if (!gare.Transilien)
	                {
	                    string nom = gare.Text.ToLower();
	                	// An empty filter keeps every station; otherwise the name must start with
	                	// the filter, or do so after one leading "le ", "la ", "st " or "les ".
	                	// For example "mans" matches "Le Mans" because "le mans".Substring(3) is
	                	// "mans".
	                	if (filter.Length == 0 || nom.StartsWith(filter) ||
                            (nom.StartsWith("le ") && nom.Substring(3).StartsWith(filter)) ||
                             (nom.StartsWith("la ") && nom.Substring(3).StartsWith(filter)) ||
                             (nom.StartsWith("st ") && nom.Substring(3).StartsWith(filter)) ||
                             (nom.StartsWith("les ") && nom.Substring(4).StartsWith(filter)))
				        {
				            // The same item objects return on every pass, so direction, position
				            // and height are set again each time.
				            gare.DftArrivee = _dftArrivee;
				            gare.YIndex = count++;
				            gare.Height = listHeight;
				            KListControl1.AddItem(gare);
				        }
	                }
	            }
            }
            // Transilien stations are listed only for departures and only when their menu toggle
            // is checked.
            if (!_dftArrivee && Program.ShowTransiliens)
	        {
                resultTransilien.YIndex = count++;
                KListControl1.AddItem(resultTransilien);
                foreach (GareListItem gare in gares)
	            {
                    if (gare.Transilien)
	                {
	                    string nom = gare.Text.ToLower();
	                	// Same matching rules as the train section above.
	                	if (filter.Length == 0 || nom.StartsWith(filter) ||
                            (nom.StartsWith("le ") && nom.Substring(3).StartsWith(filter)) ||
                             (nom.StartsWith("la ") && nom.Substring(3).StartsWith(filter)) ||
                             (nom.StartsWith("st ") && nom.Substring(3).StartsWith(filter))||
                             (nom.StartsWith("les ") && nom.Substring(4).StartsWith(filter)))
				        {
				            gare.DftArrivee = _dftArrivee;
				            gare.YIndex = count++;
				            gare.Height = listHeight;
				            KListControl1.AddItem(gare);
				        }
	                }
	            }
            }
	        // An empty separator closes the list after the last station.
	        MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem padding = new MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem();
            padding.YIndex = count++;
            padding.Text = "";
            KListControl1.AddItem(padding);
	        KListControl1.EndUpdate();
	        unlockApp();
	        textBoxVille.Focus();
        }
    }
    /// <summary>
    /// Called by InputProcessor on its worker thread; like EndGaresUpdate it re-queues itself onto
    /// the UI thread.
    /// </summary>
    public void endQuery(InputProcessor processor, string headerText, Boolean hideInput, string errorMessage, ParsingResult results, ResultType resultsType)
    {
    	if (this.InvokeRequired)
		{
			EndQueryDelegate callback = new EndQueryDelegate(endQuery);
            this.BeginInvoke(callback, new object[] { processor, headerText, hideInput, errorMessage, results, resultsType});
        }
		else
		{
			lastQuery = processor;
	        CoreHelper.ShowSip(false);
	        KListControl1.Clear();
	        // A null errorMessage means success; any message shows an alert and returns the form
	        // to station search.
	        if (errorMessage == null)
			{
                lastGare = results.IdGare;
                lastVille = results.IdVille; 
                StatusBar.Text = string.Format(Properties.Resources.STATUS_RESULTS, results.Results.Count);
				if (headerText != null)
				{
					Header.Text = headerText;
				}
				// hideInput switches to results mode: the text box gives way to the favourite
				// button in the same slot and OK becomes Refresh.
				if (hideInput) {
				    textBoxVille.Enabled = false;
                    textBoxVille.Visible = false;
                    btnFavorite.Visible = true;
                    btnFavorite.Enabled = true;  
                    menuItemTrains.Enabled = false;
                    menuItemTransiliens.Enabled = false;
                    okButton.Text = Properties.Resources.BUTTON_REFRESH;
                    okButton.Visible = true;
                    searchMode = false; 
                } else {
					resetFields(); 					
				}

				// The toggle button is inserted into results.Results itself, and that same list is
				// cached, so redisplaying from the cache shows the button. Result types other than
				// the two train directions leave both caches and modeDepart unchanged.
				if (resultsType == ResultType.TrainsArrivee) {
					Header.Text = textBoxVille.Text + " - "+ Properties.Resources.HEADER_TRAINS_ARRIVEE;
                    results.Results.Insert(0, BoutonDeparts);
                    resultsArrivee = results.Results;
                    modeDepart = false;
				} else if (resultsType == ResultType.TrainsDepart) {
					Header.Text = textBoxVille.Text + " - "+ Properties.Resources.HEADER_TRAINS_DEPART;
                    results.Results.Insert(0, BoutonArrivees);
                    resultsDepart = results.Results;
                    modeDepart = true;
				}

                foreach (IKListItem i in results.Results)
                {
                    KListControl1.AddItem(i);
                }
                MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem padding = new MichyPrima.ManilaDotNetSDK.ManilaPanelSeparatorItem();
                // Count is the number of items already added, so the padding lands after the last
                // result.
                padding.YIndex = KListControl1.Count;
                padding.Text = "";
                KListControl1.AddItem(padding);
            }
            else
            {
        		MessageBox.Show(errorMessage, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        	    StatusBar.Text = "Aucun résultat";
        	    resetFields();
            }
            // Reached on both paths, so the controls locked before the query are always
            // re-enabled.
            unlockApp();			
		}
	}

        /// <summary>
        /// Parses the embedded station XML string. Each "gare" element starts a new item, and later
        /// "name", "id", "transilien" and "ville" elements fill the most recent one; such elements
        /// before the first "gare" are skipped because e is still null.
        /// </summary>
        private void LoadStationsFromXML()
        {
            StringReader strReaderSvg = new StringReader(Properties.Resources.gares);
            XmlReader reader = new XmlTextReader(strReaderSvg);
            // Filled aside and published whole, so a filter pass never sees a part of the list.
            List<GareListItem> list = new List<GareListItem>();
            GareListItem e = null;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name.Equals("gare"))
                    {
                        e = new GareListItem();
                        list.Add(e);
                    }
                    else if (e != null)
                    {
                        if (reader.Name.Equals("name"))
                        {
                            e.Text = reader.ReadString();
                        }
                        else if (reader.Name.Equals("id"))
                        {
                        	e.Gare = reader.ReadString();
                        }
                        else if (reader.Name.Equals("transilien"))
                        {
                        	// Only the exact text "1" marks a Transilien station; any other value,
                        	// including an empty one, leaves it false.
                        	e.Transilien = "1".Equals(reader.ReadString());
                        }
                        else if (reader.Name.Equals("ville"))
                        {
                        	// The "ville" element fills Id, while "id" fills Gare.
                        	e.Id = reader.ReadString();
                        }
                    }                    
                }
            }

            reader.Close();
            gares = list;
		}

        private void MenuQuit_Click(object sender, System.EventArgs e)
        {
            Program.CloseAllAndExit();
        }

        public void SetText(string text)
        {
            textBoxVille.Text = text;
        }

        public void SetStatus(string text)
        {
            StatusBar.Text = text;
        }

        /// <summary>
        /// A favourite is made from the last query string, the displayed station text and the
        /// direction; adding is refused when the favourites list already Contains an equal one.
        /// </summary>
        private void btnFavorite_Click(object sender, EventArgs e)
        {
            Favorite f = new Favorite();
            f.Query = lastQuery.Query;
            f.Gare = textBoxVille.Text;
            f.Depart = modeDepart;
            if (Program.fIntro.favorites.Contains(f))
            {
                MessageBox.Show("Ce favori existe déjà !", f.Gare, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                Program.fIntro.favorites.Add(f);
                MessageBox.Show("Nouveau favori ajouté", f.Gare, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The toggle is written to Program.ShowTransiliens and the list is rebuilt with the
        /// current filter.
        /// </summary>
        private void menuItemTransiliens_Click(object sender, EventArgs e)
        {
            menuItemTransiliens.Checked = !menuItemTransiliens.Checked;
            Program.ShowTransiliens = menuItemTransiliens.Checked;
            filterContent(_filter);
        }

        /// <summary>
        /// Same as the Transilien toggle, for Program.ShowTrains.
        /// </summary>
        private void menuItemTrains_Click(object sender, EventArgs e)
        {
            menuItemTrains.Checked = !menuItemTrains.Checked;
            Program.ShowTrains = menuItemTrains.Checked;
            filterContent(_filter);
        }

        /// <summary>
        /// After the base disposal it also disposes the GraphicUtils fills.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing); 
			GraphicUtils.DisposeManilaFill();
			GraphicUtils.DisposeLightFill();
			GraphicUtils.DisposeLightErrorFill();
			GraphicUtils.DisposeDarkFill();
			GraphicUtils.DisposeDarkErrorFill();

        } 
		/// <summary>
		/// Builds the controls: textBoxVille and btnFavorite both fill the same slot left of
		/// okButton in Panel1, and resetFields and endQuery switch between them by visibility.
		/// </summary>
		private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuReset = new System.Windows.Forms.MenuItem();
            this.MenuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemTransiliens = new System.Windows.Forms.MenuItem();
            this.menuItemTrains = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.MenuRetour = new System.Windows.Forms.MenuItem();
            this.KListControl1 = new MichyPrima.ManilaDotNetSDK.KListControl();
            this.Header = new MichyPrima.ManilaDotNetSDK.ManilaHeader();
            this.textBoxVille = new MichyPrima.ManilaDotNetSDK.ManilaNewTextBox();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.btnFavorite = new fr.talvatec.transit.controls.GlossButton();
            this.okButton = new fr.talvatec.transit.controls.GlossButton();
            this.StatusBar = new MichyPrima.ManilaDotNetSDK.ManilaNewTextBox();
            this.TimerInit = new System.Windows.Forms.Timer();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MenuReset);
            this.mainMenu1.MenuItems.Add(this.MenuItem1);
            // 
            // MenuReset
            // 
            this.MenuReset.Text = "Toutes gares";
            this.MenuReset.Click += new System.EventHandler(this.MenuReset_Click);
            // 
            // MenuItem1
            // 
            this.MenuItem1.MenuItems.Add(this.menuItemTransiliens);
            this.MenuItem1.MenuItems.Add(this.menuItemTrains);
            this.MenuItem1.MenuItems.Add(this.menuItem3);
            this.MenuItem1.MenuItems.Add(this.MenuRetour);
            this.MenuItem1.Text = "Menu";
            // 
            // menuItemTransiliens
            // 
            this.menuItemTransiliens.Checked = true;
            this.menuItemTransiliens.Text = "Transiliens";
            this.menuItemTransiliens.Click += new System.EventHandler(this.menuItemTransiliens_Click);
            // 
            // menuItemTrains
            // 
            this.menuItemTrains.Checked = true;
            this.menuItemTrains.Text = "Trains";
            this.menuItemTrains.Click += new System.EventHandler(this.menuItemTrains_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // MenuRetour
            // 
            this.MenuRetour.Text = "Retour Accueil";
            this.MenuRetour.Click += new System.EventHandler(this.MenuRetour_Click);
            // 
            // KListControl1
            // 
            this.KListControl1.BackColor = System.Drawing.Color.DimGray;
            this.KListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.KListControl1.Location = new System.Drawing.Point(0, 54);
            this.KListControl1.MaxVelocity = 50;
            this.KListControl1.Name = "KListControl1";
            this.KListControl1.Size = new System.Drawing.Size(240, 179);
            this.KListControl1.TabIndex = 1;
            // 
            // Header
            // 
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(240, 25);
            this.Header.TextSize = 13F;
            // 
            // textBoxVille
            // 
            this.textBoxVille.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxVille.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxVille.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBoxVille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBoxVille.Location = new System.Drawing.Point(0, 25);
            this.textBoxVille.MaxLength = 30;
            this.textBoxVille.Name = "textBoxVille";
            this.textBoxVille.Size = new System.Drawing.Size(145, 29);
            this.textBoxVille.TabIndex = 3;
            this.textBoxVille.Click += new System.EventHandler(this.textBoxVille_Click);
            this.textBoxVille.GotFocus += new System.EventHandler(this.textBoxVille_GotFocus);
            this.textBoxVille.KeyUp += new MichyPrima.ManilaDotNetSDK.ManilaNewTextBox.KeyUpEventHandler(this.textBoxVille_KeyUp);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.textBoxVille);
            this.Panel1.Controls.Add(this.btnFavorite);
            this.Panel1.Controls.Add(this.okButton);
            this.Panel1.Controls.Add(this.Header);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(240, 54);
            // 
            // btnFavorite
            // 
            this.btnFavorite.BackColor = System.Drawing.Color.MediumSlateBlue;
            this.btnFavorite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFavorite.ForeColor = System.Drawing.Color.Black;
            this.btnFavorite.Location = new System.Drawing.Point(0, 25);
            this.btnFavorite.Name = "btnFavorite";
            this.btnFavorite.Size = new System.Drawing.Size(145, 29);
            this.btnFavorite.TabIndex = 9;
            this.btnFavorite.Visible = false;
            this.btnFavorite.Click += new System.EventHandler(this.btnFavorite_Click);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.LawnGreen;
            this.okButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButton.ForeColor = System.Drawing.Color.Black;
            this.okButton.Location = new System.Drawing.Point(145, 25);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(95, 29);
            this.okButton.TabIndex = 7;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusBar.Enabled = false;
            this.StatusBar.Location = new System.Drawing.Point(0, 233);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(240, 35);
            this.StatusBar.TabIndex = 3;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.KListControl1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.StatusBar);
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "Info Horaires";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
