/*
 * Acts as the application's home screen. Four colored buttons open the other forms, and the menu
 * handles options, help, minimizing and quitting. The form loads and saves settings.xml next to
 * the executable, which holds favorites, followed trains and options. It also runs the periodic
 * train follow-up: each TimerSuivi tick starts a worker thread that checks every entry in suivis.
 * The worker posts notifications and removals back to the form's thread with BeginInvoke. The
 * running flag keeps a second check from starting while one is still in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using fr.talvatec.transit.controls;
using fr.talvatec.transit.enums;
using fr.talvatec.transit.utils;
using MichyPrima.ManilaDotNetSDK;
using Microsoft.WindowsCE.Forms;

using Resources = fr.talvatec.transit.Properties.Resources;

namespace fr.talvatec.transit.forms
{
	public class IntroForm : Form
	{
		/// <summary>
		/// The form last opened through showNewForm; it is hidden before the next one is shown, so
		/// this method only ever leaves one of them visible.
		/// </summary>
		private Form currentForm = null;
		/// <summary>
		/// Counts consecutive follow-up rounds in which at least one check failed; a fully
		/// successful round resets it to zero.
		/// </summary>
		private int failureCount = 0;
		private Thread starter;
		/// <summary>
		/// Set by executeSuivi on the worker thread for the length of a round; TimerSuivi_Tick
		/// reads it on the form's thread to skip starting an overlapping round.
		/// </summary>
		private bool running = false; 
		
		/// <summary>
		/// Followed trains. The worker thread enumerates this list, and removals are posted back to
		/// the form's thread through stopFollowingUpTrain.
		/// </summary>
		public List<SuiviTrain> suivis = new List<SuiviTrain>();
		public List<Favorite> favorites = new List<Favorite>();
		
		/// <summary>
		/// Notifications still on screen, kept so they can be disposed when the user answers them
		/// or when the form is disposed.
		/// </summary>
		private List<Notification> notifications = new List<Notification>();
		
		/// <summary>
		/// Matches PopupNotification's signature so the call can be queued onto the form's thread
		/// with BeginInvoke.
		/// </summary>
		public delegate void PopupNotificationDelegate(string Text, bool critical, bool vibrate);
		
		// Constructor
		public IntroForm()
		{	
			InitializeComponent();
		}
		
		/// <summary>
		/// Sets this form as the owner of the new form before showing it; the previously shown form
		/// is only hidden, not closed.
		/// </summary>
		public void showNewForm(Form form)
		{
			if(currentForm != null)
				currentForm.Hide();
			currentForm = form;
			form.Owner = this;
			form.Show();
		}
		
		public void followUpTrain(SuiviTrain suivi)
		{
			// Enabling the timer does not run a check immediately; the first check comes one
			// Interval later.
			suivis.Add(suivi);
			if(!TimerSuivi.Enabled)
				TimerSuivi.Enabled = true;
		}
		
		public void stopFollowingUpTrain(SuiviTrain suivi)
		{
			// The timer is disabled once nothing is followed, so no empty checks are run. The
			// check thread hands this to the form's thread, which owns the timer.
			if(this.InvokeRequired) {
				// BeginInvoke queues the call and returns at once, so the worker's loop over
				// toRemove finishes before any removal actually happens.
				this.BeginInvoke(new Action<SuiviTrain>(stopFollowingUpTrain), new object[]{suivi});
				return;
			}
			suivis.Remove(suivi);
			if(suivis.Count == 0)
				TimerSuivi.Enabled = false;
		}
		
		void buttonHoraires_Click(object sender, EventArgs e)
		{
			if(Program.EnableHapticFeedback)
				CoreHelper.hapticFeedback();
			showNewForm(Program.fMain);
		}
		void buttonArrivees_Click(object sender, EventArgs e)
		{
			if(Program.EnableHapticFeedback)
				CoreHelper.hapticFeedback();
			showNewForm(Program.fArrivees);
		}
		
		void buttonFav_Click(object sender, EventArgs e)
		{
			if(Program.EnableHapticFeedback)
				CoreHelper.hapticFeedback();
			showNewForm(Program.fFavorites);
			// The list is refreshed after the form is shown so it reflects favorites added since
			// it was last opened.
			Program.fFavorites.RefreshList();
		}

		void IntroForm_Load(object sender, EventArgs e)
		{
			Header.Text = Resources.HEADER_ACCUEIL;
			buttonHoraires.Text = Resources.BUTTON_DEPARTS;
			buttonArrivee.Text = Resources.BUTTON_ARRIVEES;
			buttonSuivi.Text = Resources.BUTTON_SUIVIS;
			buttonFav.Text = Resources.BUTTON_FAVORIS;
			btnExit.Text = "X";
			
			Rectangle s = Screen.PrimaryScreen.WorkingArea;
			// A working area such as 480x640 exceeds 480 in height, so it gets the large layout
			// and bg_800; a working area of 480x480 or smaller gets bg_400.
			if(s.Height > 480 || s.Width > 480)
			{
				Program.LargeScreen = true;
				bgPictureBox.Image = Resources.bg_800;
			}	
			else{
				Program.LargeScreen = false;
				bgPictureBox.Image = Resources.bg_400;
			}
				
			
			// Any exception is swallowed. Entries and options read before a parse error stay
			// applied, and everything else keeps its default.
			try{
				LoadConfiguration();
			}catch(Exception e1){}
			
			// The warning runs on its own thread after a 200 ms pause, so Load returns and the
			// form can display before the modal box appears.
			if(Program.FirstStart)
				new Thread(ShowWarning).Start();
		}
		
		void ShowWarning()
		{
			Thread.Sleep(200);
			MessageBox.Show("Cette application nécessite une connexion de données pour fonctionner. Selon votre opérateur et forfait, cela peut occasionner des frais supplémentaires. Dans le doute, quittez l'application ou utilisez un réseau Wifi.", "Avertissement", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Parses settings.xml element by element regardless of nesting, so favori, suivi and
		/// option elements are recognized wherever they appear. Without a file, it writes one from
		/// the current in-memory state.
		/// </summary>
		public void LoadConfiguration()
		{
			string assemPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string configPath = Path.Combine(assemPath, "settings.xml");
			
			// If file does not exist, ignore all configuration
			if(!System.IO.File.Exists(configPath))
			{
				SaveConfiguration();
				return;
			}
			// The file is read whole first, so a parse error leaves no handle open on it.
			XmlReader r = new XmlTextReader(new StringReader(File.ReadAllText(configPath)));
			while (r.Read())
			{
				if (r.NodeType == XmlNodeType.Element)
				{
					if(r.Name.Equals("favori"))
					{
						Favorite f = new Favorite();
						string id1 = "", id2 = "";
						if (r.HasAttributes)
						{   
							while (r.MoveToNextAttribute())
							{
								if(r.Name.Equals("gare"))
									f.Gare = r.Value;
								else if(r.Name.Equals("flag"))
									f.Depart = r.Value.Equals("true");
								else if(r.Name.Equals("id1"))
									id1 = r.Value;
								else if(r.Name.Equals("id2"))
									id2 = r.Value;
							} 
							// Returns the reader from the last attribute to the element so the
							// next Read continues from the right node.
							r.MoveToElement();
					 	}
						// With both ids, id1="A" and id2="B" give UrlPathTransiliens +
						// "garedepart=B&villedepart=A". Otherwise the flag picks the departure or
						// arrival path with gare=id2.
						if(id1.Length > 0 && id2.Length > 0)
							f.Query = Program.UrlPathTransiliens + "garedepart=" + id2 + "&villedepart=" + id1;
						else
						{
							if(f.Depart)
								f.Query = Program.UrlPathTrainsDepart + "gare=" + id2;
							else
								f.Query = Program.UrlPathTrainsArrivee + "gare=" + id2;
						}
						favorites.Add(f);
					}
					else if(r.Name.Equals("suivi"))
					{
						string gare = "", query = "", id1 = "", id2 = "", train = "", quai = "", situation = "", heure = "";
						bool flag = false;
						if (r.HasAttributes)
						{ 
							while (r.MoveToNextAttribute())
							{
								if(r.Name.Equals("gare"))
									gare = r.Value;
								else if(r.Name.Equals("train"))
									train = r.Value;
								else if(r.Name.Equals("quai"))
									quai = r.Value;
								else if(r.Name.Equals("heure"))
									heure = r.Value;
								else if(r.Name.Equals("situation"))
									situation = r.Value;
								else if(r.Name.Equals("flag"))
									flag = r.Value.Equals("true");
								else if(r.Name.Equals("id1"))
									id1 = r.Value;
								else if(r.Name.Equals("id2"))
									id2 = r.Value;
							}
							r.MoveToElement();
						}
						if(id1.Length > 0 && id2.Length > 0)
							query = Program.UrlPathTransiliens + "garedepart=" + id2 + "&villedepart=" + id1;
						else
						{
							if(flag)
								query = Program.UrlPathTrainsDepart + "gare=" + id2;
							else
								query = Program.UrlPathTrainsArrivee + "gare=" + id2;
						}
						// An empty situation means no delay is shown; it is stored as null, and
						// SaveConfiguration writes a null Retard back as "".
						if(situation.Length == 0)
							situation = null;
						SuiviTrain f = new SuiviTrain(query, gare, train, quai, situation, heure);
						
						// Each loaded train goes through followUpTrain, so the timer is enabled if
						// at least one suivi was read.
						followUpTrain(f);
					}
					else if(r.Name.Equals("update-suivi-delay")){
						try{
							// ReadString returns the element's text. A value of "10000" is raised
							// to 30000, and an unparsable value keeps the current interval (60000
							// from InitializeComponent).
							int time = int.Parse(r.ReadString());
							// Minimum delay set a 30 seconds
							if(time < 30000)
								time = 30000;
							TimerSuivi.Interval = time;
						}catch(Exception e2){}
					}
					else if(r.Name.Equals("haptic")){
						// Only the exact lowercase text "true" enables an option; any other value
						// disables it.
						Program.EnableHapticFeedback = r.ReadString().Equals("true");
					}
					else if(r.Name.Equals("first")){
						Program.FirstStart = r.ReadString().Equals("true");						
					}
					else if(r.Name.Equals("showTrains")){
						Program.ShowTrains= r.ReadString().Equals("true");						
					}
					else if(r.Name.Equals("showTransiliens")){
						Program.ShowTransiliens = r.ReadString().Equals("true");						
					}
					else if(r.Name.Equals("confirmFavorites")){
						Program.ConfirmFavorites = r.ReadString().Equals("true");						
					}
				}
			}
			r.Close();
		}
		
		public void SaveConfiguration()
		{
			string assemPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			string configPath = Path.Combine(assemPath, "settings.xml");
			
			// Stop follow-up timer for saving; it starts again at the end while trains are followed
			TimerSuivi.Enabled = false;
			
			// Overwrites settings.xml. The favoris and suivis sections are written only when their
			// lists are non-empty, and options are always written.
			XmlTextWriter w = new XmlTextWriter(configPath, null);
			
			w.Formatting = Formatting.Indented;
			w.WriteStartDocument();
            w.WriteStartElement("configuration");
            
            
            // Write favorites section
            if(favorites.Count > 0)
            {
	            w.WriteStartElement("favoris");	            
            	foreach(Favorite f in favorites)
            	{
	            	w.WriteStartElement("favori");
	            	
	            	w.WriteAttributeString("gare", f.Gare);
	            	// ToString().ToLower() yields "true" or "false", the form LoadConfiguration
	            	// compares against.
	            	w.WriteAttributeString("flag", f.Depart.ToString().ToLower());
	            	// The ids are recovered from the stored query. villedepart becomes id1, and
	            	// garedepart (else gare) becomes id2. A query with only gare=X is saved as
	            	// id1="" and id2="X", so loading rebuilds a departure or arrival query rather
	            	// than a transilien one.
	            	string id1 = ParsingModule.getValueFromQuery("villedepart", f.Query);
	            	if(id1 == null)
	            		id1 = "";
	            	string id2 = ParsingModule.getValueFromQuery("garedepart", f.Query);
	            	if(id2 == null)
	            		id2 = ParsingModule.getValueFromQuery("gare", f.Query);
	            	if(id2 == null)
	            		id2 = "";
	            	w.WriteAttributeString("id1", id1);
	            	w.WriteAttributeString("id2", id2);
	            	
	            	w.WriteEndElement();
	            }
	            w.WriteEndElement();
            }
            
            // Write followups section
            if(suivis.Count > 0)
            {
	            w.WriteStartElement("suivis");	            
            	foreach(SuiviTrain f in suivis)
            	{
	            	w.WriteStartElement("suivi");
	            	
	            	w.WriteAttributeString("gare", f.Ville);
	            	w.WriteAttributeString("train", f.Train);
	            	w.WriteAttributeString("quai", f.Quai);
	            	w.WriteAttributeString("heure", f.Heure);
	            	if(f.Retard == null)
	            		w.WriteAttributeString("situation", "");
	            	else
	            		w.WriteAttributeString("situation", f.Retard);
	            	// The direction is not stored separately: a query containing "tab=arr" is
	            	// saved as flag=false, and any other query as true.
	            	bool flag = !f.Query.Contains("tab=arr");
	            	w.WriteAttributeString("flag", flag.ToString().ToLower());
	            	string id1 = ParsingModule.getValueFromQuery("villedepart", f.Query);
	            	if(id1 == null)
	            		id1 = "";
	            	string id2 = ParsingModule.getValueFromQuery("garedepart", f.Query);
	            	if(id2 == null)
	            		id2 = ParsingModule.getValueFromQuery("gare", f.Query);
	            	if(id2 == null)
	            		id2 = "";
	            	w.WriteAttributeString("id1", id1);
	            	w.WriteAttributeString("id2", id2);
	            	
	            	w.WriteEndElement();
	            }
	            w.WriteEndElement();
            }
            
            // Write options section
            w.WriteStartElement("options");
            w.WriteElementString("update-suivi-delay", TimerSuivi.Interval.ToString());
            w.WriteElementString("haptic", Program.EnableHapticFeedback.ToString().ToLower());
            w.WriteElementString("showTrains", Program.ShowTrains.ToString().ToLower());
            w.WriteElementString("showTransiliens", Program.ShowTransiliens.ToString().ToLower());
            w.WriteElementString("confirmFavorites", Program.ConfirmFavorites.ToString().ToLower());
            // Always written as false, so the next load after any save leaves FirstStart false.
            w.WriteElementString("first", "false");
            w.WriteEndElement();
            
            w.WriteEndElement();
            w.WriteEndDocument();

            w.Flush();
            w.Close();
            // Re-enabled only when trains remain followed, the same rule stopFollowingUpTrain
            // applies.
            TimerSuivi.Enabled = suivis.Count > 0;
		}
		
		void MenuQuit_Click(object sender, EventArgs e)
		{
			// Also wired to btnExit in InitializeComponent.
			Program.CloseAllAndExit();
		}
		
		void buttonSuivi_Click(object sender, EventArgs e)
		{
			if(Program.EnableHapticFeedback)
				CoreHelper.hapticFeedback();
			showNewForm(Program.fSuivi);
			Program.fSuivi.RefreshList();
		}
		
		void MenuAbout_Click(object sender, EventArgs e)
		{
			showNewForm(Program.fAbout);
		}
		
		void MenuAide_Click(object sender, EventArgs e)
		{
			showNewForm(Program.fHelp);
		}
		
		void TimerSuivi_Tick(object sender, EventArgs e)
		{
			// The timer ticks on the form's thread, so periodicCheck runs on a separate thread. A
			// tick that arrives while a round is running is skipped, not queued.
			if(!running)
			{
				starter = new Thread(executeSuivi);
				starter.Start();
			}
		}
		
		/// <summary>
		/// Runs one follow-up round on the worker thread, turning each train's periodicCheck result
		/// into a notification. Trains that arrived or left are collected in toRemove and removed
		/// only after the loop, since suivis cannot change while it is being enumerated.
		/// </summary>
		void executeSuivi()
		{
			running = true;
			
			bool failureFlag = false;
			
			SuiviResult res;
			List<SuiviTrain> toRemove = new List<SuiviTrain>();
			
			foreach(SuiviTrain st in suivis)
			{
				res = st.periodicCheck();
				switch(res){
					case SuiviResult.Echec:
						// A failure on one train does not stop the round; the remaining trains are
						// still checked.
						failureFlag = true;
						break;
					case SuiviResult.QuaiDifferent: 
						// Substring(1) drops the first character of Train and prefixes a lowercase
						// 't', so a Train of "Txyz" reads "Le txyz".
						PopupNotification("Le t"+st.Train.Substring(1) + " est annoncé <b>" + st.Quai + "</b>", false, true);
						break;
					case SuiviResult.RetardDifferent:
						// A null Retard after a change means the delay has cleared.
						if(st.Retard == null)
							PopupNotification("Le t"+st.Train.Substring(1) + " n'affiche plus de retard.", false, true);
						else
							PopupNotification("Le t"+st.Train.Substring(1) + " affiche un <b>" + st.Retard.ToLower() + "</b>", false, true);
						break;
					case SuiviResult.TrainArrive:
						PopupNotification("Le t"+st.Train.Substring(1) + " est arrivé à quai.", false, true);
						toRemove.Add(st);
						break;
					case SuiviResult.TrainAbsent:
						PopupNotification("Le <b>t"+st.Train.Substring(1) + "</b> est parti. Le suivi a été supprimé.", false, true);
						toRemove.Add(st);
						break;
				}
			}
			
			foreach(SuiviTrain st in toRemove)
			{
				stopFollowingUpTrain(st);
			}
			
			// For example, three failing rounds in a row give counts 1, 2 and 3, and only the
			// third raises the critical alert. A fourth failing round reaches 4 with no new alert,
			// and any fully successful round resets the count to 0.
			if(failureFlag)
			{
				failureCount++;
				if(failureCount == 3)
					PopupNotification("<b>Attention !</b><br>Le suivi des trains a échoué par trois fois. Vous risquez de manquer des alertes !", true, true);
			}
			else failureCount = 0;
			running = false;
		}
		
		/// <summary>
		/// Marshals to the form's thread when needed, then shows an HTML notification with a
		/// "Fermer" button. Text is inserted unescaped, so callers can pass &lt;b&gt; and
		/// &lt;br&gt; markup.
		/// </summary>
		public void PopupNotification(string Text, bool critical, bool vibrate)
		{	
			if(this.InvokeRequired) { 
				PopupNotificationDelegate e = PopupNotification;
                this.BeginInvoke(e, new object[]{Text, critical, vibrate});
                return;
            }
			Notification notificationTrain = new Notification();

            // Visible flag of Notification component must have set true.
            notificationTrain.Caption = "InfoTrafic Trains";
            notificationTrain.Icon = Resources.notification;
            notificationTrain.Text = "<html><body><p>"+Text+"</p><p align=right><input type=button name=Fermer value='Fermer'></p></body></html>";
            notificationTrain.Critical = critical;
			notificationTrain.InitialDuration = 10;
			notificationTrain.ResponseSubmitted += NotificationTrain_ResponseSubmitted;
			notifications.Add(notificationTrain);
			// The existing comment notes that the component requires Visible to be true.
			notificationTrain.Visible = true;
			if(vibrate)
			{
				// Two 100 ms pulses take 300 ms of Thread.Sleep on the form's thread, and a
				// critical alert adds a third pulse for 500 ms in total.
				CoreHelper.SetVibrate(NotifyLedStatus.ON);
				Thread.Sleep(100);
				CoreHelper.SetVibrate(NotifyLedStatus.OFF);
				Thread.Sleep(100);
				CoreHelper.SetVibrate(NotifyLedStatus.ON);
				Thread.Sleep(100);
				CoreHelper.SetVibrate(NotifyLedStatus.OFF);
				if(critical)
				{
					Thread.Sleep(100);
					CoreHelper.SetVibrate(NotifyLedStatus.ON);
					Thread.Sleep(100);
					CoreHelper.SetVibrate(NotifyLedStatus.OFF);
				}
			}
		}

		public void NotificationTrain_ResponseSubmitted(object sender, ResponseSubmittedEventArgs e)
		{
            // Disposes the answered notification, drops it from the tracking list and refreshes
            // the follow-up list.
            Notification notificationTrain = (Notification)sender;
			
			notificationTrain.Dispose();
			notifications.Remove(notificationTrain);
			
			Program.fSuivi.RefreshList();
		}
		
		void PanelCentre_Resize(object sender, EventArgs e)
		{
			int space = 10;
			int border = 15;
			if(Program.LargeScreen) {
				space = 20;
				border = 30;
			}
			
			// Lays out a 2x2 grid of square-capped buttons. For a 240x243 panel on a small screen,
			// buttonWidth = (240-30-10)/2 = 100 and the half height is (243-30-10)/2 = 101. That
			// gives buttonHeight = min(101, 100) = 100 and totalHeight = 1.
			int buttonWidth = (PanelCentre.Width - 2*border - space) / 2;
			int buttonHeight = Math.Min((PanelCentre.Height - 2*border - space) / 2, buttonWidth);
			// totalHeight is the vertical slack per row, and shifting both rows down by it centers
			// the grid; in that example the rows start at y=16 and y=126.
			int totalHeight = (PanelCentre.Height - 2*border - space) / 2 - buttonHeight;
						
			// Suspending layout applies the eight size and position changes together instead of
			// relaying out after each one.
			PanelCentre.SuspendLayout();
			
			buttonHoraires.Width = buttonWidth;
			buttonHoraires.Height = buttonHeight;
			buttonHoraires.Location = new Point(border, border + totalHeight);
			
			buttonArrivee.Width = buttonWidth;
			buttonArrivee.Height = buttonHeight;
			buttonArrivee.Location = new Point(border + space + buttonWidth, border + totalHeight);
			
			buttonFav.Width = buttonWidth;
			buttonFav.Height = buttonHeight;
			buttonFav.Location = new Point(border, border + space + buttonHeight + totalHeight);
			
			buttonSuivi.Width = buttonWidth;
			buttonSuivi.Height = buttonHeight;
			buttonSuivi.Location = new Point(border + space + buttonWidth, border + space + buttonHeight + totalHeight);

			PanelCentre.ResumeLayout();
		}

		void menuItemOpt_Click(object sender, EventArgs e)
		{
			OptionForm f = new OptionForm();
			f.ShowDialog();
		}
		
		void menuMini_Click(object sender, EventArgs e)
		{
			// Settings are saved before minimizing, so the current favorites and followed trains
			// are already on disk.
			SaveConfiguration();
			CoreHelper.ShowWindow(Handle, CoreHelper.SW_MINIMIZED);
		}
		
		protected override void Dispose(bool disposing)
		{
			// Open notifications are disposed first. SaveConfiguration is then attempted on every
			// Dispose call with its exceptions ignored, and the designer components are released
			// only when disposing is true.
			foreach(Notification notif in notifications)
			{
				notif.Dispose();
			}
			try{
			SaveConfiguration();
			}catch(Exception e){}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private IContainer components = null;
		private ManilaHeader Header;
		private Panel PanelCentre;
		private MainMenu mainMenu1;
		private MenuItem MenuItem2;
		private MenuItem MenuAide;
		private MenuItem MenuAbout;
		private System.Windows.Forms.Timer TimerSuivi;
		private MenuItem menuMini;
		private MenuItem menuItemOpt;
		private MenuItem menuItem4;
		private Panel topPanel;
		private GlossButton buttonHoraires;
		private GlossButton buttonArrivee;
		private GlossButton buttonSuivi;
		private GlossButton buttonFav;
		private GlossButton btnExit;
		private PictureBox bgPictureBox;
		private MenuItem menuQuit;
		private MenuItem menuItem1;
		
		/// <summary>
		/// Builds the 240x268 layout. PanelCentre_Resize recomputes the button bounds set here.
		/// TimerSuivi starts at 60000 ms until settings.xml overrides it, and btnExit shares
		/// MenuQuit_Click with the Quitter menu item.
		/// </summary>
		private void InitializeComponent()
		{
			this.Header = new ManilaHeader();
			this.PanelCentre = new Panel();
			this.buttonSuivi = new GlossButton();
			this.buttonFav = new GlossButton();
			this.buttonArrivee = new GlossButton();
			this.buttonHoraires = new GlossButton();
			this.bgPictureBox = new PictureBox();
			this.mainMenu1 = new MainMenu();
			this.menuMini = new MenuItem();
			this.MenuItem2 = new MenuItem();
			this.menuItemOpt = new MenuItem();
			this.menuItem4 = new MenuItem();
			this.MenuAide = new MenuItem();
			this.MenuAbout = new MenuItem();
			this.TimerSuivi = new System.Windows.Forms.Timer();
			this.topPanel = new Panel();
			this.btnExit = new GlossButton();
			this.menuQuit = new MenuItem();
			this.menuItem1 = new MenuItem();
			this.PanelCentre.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Header
			// 
			this.Header.Dock = DockStyle.Fill;
			this.Header.Location = new Point(0, 0);
			this.Header.Name = "Header";
			this.Header.Size = new Size(240, 25);
			// 
			// PanelCentre
			// 
			this.PanelCentre.BackColor = Color.DimGray;
			this.PanelCentre.Controls.Add(this.buttonSuivi);
			this.PanelCentre.Controls.Add(this.buttonFav);
			this.PanelCentre.Controls.Add(this.buttonArrivee);
			this.PanelCentre.Controls.Add(this.buttonHoraires);
			this.PanelCentre.Controls.Add(this.bgPictureBox);
			this.PanelCentre.Dock = DockStyle.Fill;
			this.PanelCentre.Location = new Point(0, 25);
			this.PanelCentre.Name = "PanelCentre";
			this.PanelCentre.Size = new Size(240, 243);
			this.PanelCentre.Resize += new EventHandler(this.PanelCentre_Resize);
			// 
			// buttonSuivi
			// 
			this.buttonSuivi.BackColor = Color.DarkGoldenrod;
			this.buttonSuivi.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.buttonSuivi.ForeColor = Color.White;
			this.buttonSuivi.Location = new Point(125, 118);
			this.buttonSuivi.Name = "buttonSuivi";
			this.buttonSuivi.Size = new Size(107, 100);
			this.buttonSuivi.TabIndex = 8;
			this.buttonSuivi.Click += new EventHandler(this.buttonSuivi_Click);
			// 
			// buttonFav
			// 
			this.buttonFav.BackColor = Color.Navy;
			this.buttonFav.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.buttonFav.ForeColor = Color.White;
			this.buttonFav.Location = new Point(15, 118);
			this.buttonFav.Name = "buttonFav";
			this.buttonFav.Size = new Size(104, 100);
			this.buttonFav.TabIndex = 7;
			this.buttonFav.Click += new EventHandler(this.buttonFav_Click);
			// 
			// buttonArrivee
			// 
			this.buttonArrivee.BackColor = Color.Green;
			this.buttonArrivee.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.buttonArrivee.ForeColor = Color.White;
			this.buttonArrivee.Location = new Point(125, 15);
			this.buttonArrivee.Name = "buttonArrivee";
			this.buttonArrivee.Size = new Size(109, 97);
			this.buttonArrivee.TabIndex = 6;
			this.buttonArrivee.Click += new EventHandler(this.buttonArrivees_Click);
			// 
			// buttonHoraires
			// 
			this.buttonHoraires.BackColor = Color.Maroon;
			this.buttonHoraires.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.buttonHoraires.ForeColor = Color.White;
			this.buttonHoraires.Location = new Point(15, 15);
			this.buttonHoraires.Name = "buttonHoraires";
			this.buttonHoraires.Size = new Size(104, 97);
			this.buttonHoraires.TabIndex = 5;
			this.buttonHoraires.Click += new EventHandler(this.buttonHoraires_Click);
			// 
			// bgPictureBox
			// 
			this.bgPictureBox.Dock = DockStyle.Fill;
			this.bgPictureBox.Location = new Point(0, 0);
			this.bgPictureBox.Name = "bgPictureBox";
			this.bgPictureBox.Size = new Size(240, 243);
			this.bgPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuMini);
			this.mainMenu1.MenuItems.Add(this.MenuItem2);
			// 
			// menuMini
			// 
			this.menuMini.Text = "Minimiser";
			this.menuMini.Click += new EventHandler(this.menuMini_Click);
			// 
			// MenuItem2
			// 
			this.MenuItem2.MenuItems.Add(this.menuItemOpt);
			this.MenuItem2.MenuItems.Add(this.menuItem4);
			this.MenuItem2.MenuItems.Add(this.MenuAide);
			this.MenuItem2.MenuItems.Add(this.MenuAbout);
			this.MenuItem2.MenuItems.Add(this.menuItem1);
			this.MenuItem2.MenuItems.Add(this.menuQuit);
			this.MenuItem2.Text = "Menu";
			// 
			// menuItemOpt
			// 
			this.menuItemOpt.Text = "Options";
			this.menuItemOpt.Click += new EventHandler(this.menuItemOpt_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "-";
			// 
			// MenuAide
			// 
			this.MenuAide.Text = "Aide";
			this.MenuAide.Click += new EventHandler(this.MenuAide_Click);
			// 
			// MenuAbout
			// 
			this.MenuAbout.Text = "A propos";
			this.MenuAbout.Click += new EventHandler(this.MenuAbout_Click);
			// 
			// TimerSuivi
			// 
			this.TimerSuivi.Interval = 60000;
			this.TimerSuivi.Tick += new EventHandler(this.TimerSuivi_Tick);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.Header);
			this.topPanel.Controls.Add(this.btnExit);
			this.topPanel.Dock = DockStyle.Top;
			this.topPanel.Location = new Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new Size(240, 25);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = Color.Gray;
			this.btnExit.Dock = DockStyle.Right;
			this.btnExit.Font = new Font("Tahoma", 12F, FontStyle.Regular);
			this.btnExit.ForeColor = Color.Black;
			this.btnExit.Location = new Point(212, 0);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(28, 25);
			this.btnExit.TabIndex = 9;
			this.btnExit.Click += new EventHandler(this.MenuQuit_Click);
			// 
			// menuQuit
			// 
			this.menuQuit.Text = "Quitter";
			this.menuQuit.Click += new EventHandler(this.MenuQuit_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// IntroForm
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.PanelCentre);
			this.Controls.Add(this.topPanel);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "IntroForm";
			this.Text = "InfoTrafic Trains";
			this.Load += new EventHandler(this.IntroForm_Load);
			this.PanelCentre.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
