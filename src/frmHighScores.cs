/*
 * Shows a five-entry high-score table kept in HighScores.xml beside the executable, and lets a
 * player whose score qualifies add a name to it. Both constructors load the file into a Winners
 * object, and on Load, ShowHighScores rereads it, builds myScoreList and fills the list box. After
 * a game, the score constructor reveals the name controls only if the score beats MinValue, the
 * fifth-place score. Add then runs InsertScore, which merges the new entry into the sorted list
 * and rewrites the file through WriteScores before the table is shown again. Reset Scores
 * overwrites the file with fixed defaults.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;

namespace BreakMyBricks
{
    public class frmHighScores : Form
    {
        /// <summary>
        /// Name and score pairs rebuilt from the file by ShowHighScores, sorted highest first;
        /// InsertScore reads its first five entries.
        /// </summary>
        private List<Scores> myScoreList = new List<Scores>();
        /// <summary>
        /// The new five-entry table that InsertScore builds and passes to WriteScores; cleared on
        /// each insert.
        /// </summary>
        private List<Scores> SavedScoreList = new List<Scores>();
        /// <summary>
        /// Score from the finished game; it stays 0 when the parameterless constructor is used,
        /// which frmHighScores_Load treats as viewing only.
        /// </summary>
        private int _newHighScore = 0;
        /// <summary>
        /// Replaced with a fresh object on every LoadHighScores call, so it reflects the file as of
        /// the last load.
        /// </summary>
        public Winners wins;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.MenuItem menuItem2;

        public int NewHighScore
        {
            get { return _newHighScore; }
            set { _newHighScore = value; }
        }

        /// <summary>
        /// Directory of the running assembly; HighScores.xml is read from and written to this
        /// folder.
        /// </summary>
        public string CurrentApplicationPath
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }

        /// <summary>
        /// Loads the file during construction, so a missing or malformed HighScores.xml makes
        /// construction throw.
        /// </summary>
        public frmHighScores()
        {
            InitializeComponent();
            // Get the last high scores from the XML file.
            LoadHighScores();
        }

        /// <summary>
        /// Runs the parameterless constructor first so wins is loaded before MinValue is compared.
        /// A score must strictly exceed MinValue: with MinValue 10, a score of 10 sets the result
        /// to Abort and closes instead of showing the name controls.
        /// </summary>
        public frmHighScores(int iHighScore)
            : this()
        {

            // This is called from the game when it is over.
            NewHighScore = iHighScore;
            if (iHighScore > wins.MinValue)
            {
                lblName.Visible = true;
                btnAdd.Visible = true;
                txtName.Visible = true;
            }
            else
            {
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        /// <summary>
        /// Uses myScoreList as filled by ShowHighScores, so it must run after the table has been
        /// shown. Entries strictly higher stay ahead; at the first entry not higher, the new entry
        /// goes in and that entry follows it, so a tie places the new score above the old one.
        /// Example: 100, 90, 80, 70, 10 with 85 gives 100, 90, 85, 80, 70, and the old lowest drops
        /// out.
        /// </summary>
        private void InsertScore()
        {
            bool bScoreAdded = false;
            myScoreList.Sort((p1, p2) => p2.Score.CompareTo(p1.Score));
            SavedScoreList.Clear();
            for (int i = 0; i < 5; i++)
            {
                if (myScoreList[i].Score > this.NewHighScore)
                {
                    SavedScoreList.Add(new Scores(myScoreList[i].Name, myScoreList[i].Score));
                }
                else
                {
                    if (!bScoreAdded)
                    {
                        SavedScoreList.Add(new Scores(txtName.Text, this.NewHighScore));
                        if (SavedScoreList.Count < 5)
                            SavedScoreList.Add(new Scores(myScoreList[i].Name, myScoreList[i].Score));
                        bScoreAdded = true;
                        // With the add below, this places the entry at i and the one after it in
                        // the same pass, since the new entry took a slot; the count checks stop
                        // the table at five, so an i past the end is never indexed.
                        i++;
                    }
                    if (SavedScoreList.Count < 5)
                        SavedScoreList.Add(new Scores(myScoreList[i].Name, myScoreList[i].Score));
                }
            }

            // We have added the new score to the list, save it to XML.
            WriteScores(SavedScoreList);
        }

        /// <summary>
        /// Writes exactly five name and score pairs in list order, so the list must hold at least
        /// five entries; MinValue becomes the fifth score, the bar the next game must beat. The
        /// file is overwritten in place.
        /// </summary>
        private void WriteScores(List<Scores> SavedScoreList)
        {

            // Write the high score list to XML
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("HighScores");
            doc.AppendChild(root);
            root = doc.CreateElement("Player1Score");
            root.InnerText = SavedScoreList[0].Score.ToString();
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player1Name");
            root.InnerText = SavedScoreList[0].Name;
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player2Score");
            root.InnerText = SavedScoreList[1].Score.ToString();
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player2Name");
            root.InnerText = SavedScoreList[1].Name;
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player3Score");
            root.InnerText = SavedScoreList[2].Score.ToString();
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player3Name");
            root.InnerText = SavedScoreList[2].Name;
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player4Score");
            root.InnerText = SavedScoreList[3].Score.ToString();
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player4Name");
            root.InnerText = SavedScoreList[3].Name;
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player5Score");
            root.InnerText = SavedScoreList[4].Score.ToString();
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player5Name");
            root.InnerText = SavedScoreList[4].Name;
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("MinValue");
            root.InnerText = SavedScoreList[4].Score.ToString();
            doc.DocumentElement.AppendChild(root);
            doc.Save(CurrentApplicationPath + "\\HighScores.xml");
        }

        /// <summary>
        /// A missing element makes SelectSingleNode return null and the following line throw, and a
        /// non-numeric score makes int.Parse throw.
        /// </summary>
        private void LoadHighScores()
        {
            // Open the xml high scores file.
            wins = new Winners();
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources such as a referenced DTD are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(CurrentApplicationPath + "\\HighScores.xml");
            XmlNode node = doc.SelectSingleNode("HighScores/Player1Score");
            wins.P1Score = int.Parse(node.InnerText);

            // The remaining lookups use // and so match the first element of that name anywhere in
            // the document, not only directly under HighScores.
            node = doc.SelectSingleNode("//Player2Score");
            wins.P2Score = int.Parse(node.InnerText);

            node = doc.SelectSingleNode("//Player3Score");
            wins.P3Score = int.Parse(node.InnerText);

            node = doc.SelectSingleNode("//Player4Score");
            wins.P4Score = int.Parse(node.InnerText);

            node = doc.SelectSingleNode("//Player5Score");
            wins.P5Score = int.Parse(node.InnerText);

            node = doc.SelectSingleNode("//Player1Name");
            wins.P1Name = node.InnerText;

            node = doc.SelectSingleNode("//Player2Name");
            wins.P2Name = node.InnerText;

            node = doc.SelectSingleNode("//Player3Name");
            wins.P3Name = node.InnerText;

            node = doc.SelectSingleNode("//Player4Name");
            wins.P4Name = node.InnerText;

            node = doc.SelectSingleNode("//Player5Name");
            wins.P5Name = node.InnerText;

            node = doc.SelectSingleNode("//MinValue");
            wins.MinValue = int.Parse(node.InnerText);
        }

        /// <summary>
        /// Rereads the file rather than trusting wins, so after InsertScore or ResetScores the list
        /// box shows exactly what was saved.
        /// </summary>
        private void ShowHighScores()
        {
            // Load them from the XML file again and sort list view.
            LoadHighScores();
            // Clear the list.
            myScoreList.Clear();
            listBox1.Items.Clear();
            // Build the scores for each player.
            myScoreList.Add(new Scores(wins.P1Name, wins.P1Score));
            myScoreList.Add(new Scores(wins.P2Name, wins.P2Score));
            myScoreList.Add(new Scores(wins.P3Name, wins.P3Score));
            myScoreList.Add(new Scores(wins.P4Name, wins.P4Score));
            myScoreList.Add(new Scores(wins.P5Name, wins.P5Score));
            // Sort this list.
            myScoreList.Sort((p1, p2) => p2.Score.CompareTo(p1.Score));
            // Add the people with the highest scores to the list to be displayed.
            foreach (Scores o in myScoreList)
            {
                listBox1.Items.Add(o.Name + " (" + o.Score + ")");
            }
        }

        /// <summary>
        /// Yes marks an ordinary close, as opposed to the Abort set when a score does not qualify.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Close the form and return to the calling point.
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Runs ShowHighScores first so myScoreList holds the five entries InsertScore later needs;
        /// the close check is skipped when NewHighScore is 0, the viewing case.
        /// </summary>
        private void frmHighScores_Load(object sender, EventArgs e)
        {
            // Show the high scores.
            ShowHighScores();
            // Close the form if the players score isn't that high.
            if (NewHighScore != 0 && wins.MinValue > NewHighScore)
                this.Close();
        }

        /// <summary>
        /// InsertScore must run before txtName is cleared, since it reads the typed name, and
        /// before ShowHighScores rebuilds myScoreList from the newly written file.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Insert the score.
            InsertScore();
            // Show the new high scores and hide the name input box.
            ShowHighScores();
            txtName.Text = string.Empty;
            txtName.Visible = false;
            btnAdd.Visible = false;
            lblName.Visible = false;
        }

        /// <summary>
        /// Overwrites the saved table with defaults and then rereads it for display.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            ResetScores();
            ShowHighScores();
        }

        /// <summary>
        /// Writes five placeholder names with scores 100, 90, 80, 70 and 10 under the element names
        /// WriteScores and LoadHighScores use; MinValue matches the fifth score.
        /// </summary>
        private void ResetScores()
        {
            // Write the high score list to XML
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("HighScores");
            doc.AppendChild(root);
            root = doc.CreateElement("Player1Score");
            root.InnerText = "100";
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player1Name");
            root.InnerText = "Player1";
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player2Score");
            root.InnerText = "90";
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player2Name");
            root.InnerText = "Player2";
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player3Score");
            root.InnerText = "80";
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player3Name");
            root.InnerText = "Player3";
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player4Score");
            root.InnerText = "70";
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player4Name");
            root.InnerText = "Player4";
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("Player5Score");
            root.InnerText = "10";
            doc.DocumentElement.AppendChild(root);
            root = doc.CreateElement("Player5Name");
            root.InnerText = "Player5";
            doc.DocumentElement.AppendChild(root);

            root = doc.CreateElement("MinValue");
            root.InnerText = "10";
            doc.DocumentElement.AppendChild(root);
            doc.Save(CurrentApplicationPath + "\\HighScores.xml");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name label, text box and Add button start hidden, and only the score constructor
        /// makes them visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Close";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.listBox1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.listBox1.Location = new System.Drawing.Point(14, 30);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(210, 186);
            this.listBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(14, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 20);
            this.label1.Text = "High Scores:";
            // 
            // lblName
            // 
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(19, 225);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(137, 17);
            this.lblName.Text = "Enter Your Name:";
            this.lblName.Visible = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(19, 241);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(124, 21);
            this.txtName.TabIndex = 5;
            this.txtName.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(149, 241);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 20);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add Name";
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Reset Scores";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // frmHighScores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Menu = this.mainMenu1;
            this.Name = "frmHighScores";
            this.Text = "High Scores";
            this.Load += new System.EventHandler(this.frmHighScores_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Name and score pair used to sort entries and feed WriteScores.
    /// </summary>
    public class Scores
    {
        private int _score;
        private string _name;

        public Scores(string sName, int iScore)
        {
            Name = sName;
            Score = iScore;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
    }

    /// <summary>
    /// Holds the five saved names and scores plus MinValue, filled field by field by
    /// LoadHighScores.
    /// </summary>
    [Serializable]
    public class Winners
    {
        #region Private Member Variables

        private int _minScore;
        private int _p1Score;
        private int _p2Score;
        private int _p3Score;
        private int _p4Score;
        private int _p5Score;

        private string _p1Name;
        private string _p2Name;
        private string _p3Name;
        private string _p4Name;
        private string _p5Name;

        #endregion

        #region Public Member Variables

        /// <summary>
        /// Fifth-place score as saved in the file; a game score must exceed it to be offered name
        /// entry.
        /// </summary>
        public int MinValue
        {
            get { return _minScore; }
            set { _minScore = value; }
        }

        public string P1Name
        {
            get { return _p1Name; }
            set { _p1Name = value; }
        }
        public int P1Score
        {
            get { return _p1Score; }
            set { _p1Score = value; }
        }

        public string P2Name
        {
            get { return _p2Name; }
            set { _p2Name = value; }
        }
        public int P2Score
        {
            get { return _p2Score; }
            set { _p2Score = value; }
        }

        public string P3Name
        {
            get { return _p3Name; }
            set { _p3Name = value; }
        }
        public int P3Score
        {
            get { return _p3Score; }
            set { _p3Score = value; }
        }

        public string P4Name
        {
            get { return _p4Name; }
            set { _p4Name = value; }
        }
        public int P4Score
        {
            get { return _p4Score; }
            set { _p4Score = value; }
        }

        public string P5Name
        {
            get { return _p5Name; }
            set { _p5Name = value; }
        }
        public int P5Score
        {
            get { return _p5Score; }
            set { _p5Score = value; }
        }

        #endregion
    }
}
