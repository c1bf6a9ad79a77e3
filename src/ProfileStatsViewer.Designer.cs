using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ProfileStatsViewer
{
    public partial class ProfileStatsViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileStatsViewer));
            this.modeSelect = new System.Windows.Forms.ComboBox();
            this.reloadButton = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.PerCharacterCheckBox = new System.Windows.Forms.CheckBox();
            this.ProfileCheckBox = new System.Windows.Forms.CheckBox();
            this.AuthorityCheckBox = new System.Windows.Forms.CheckBox();
            this.CommunityCheckBox = new System.Windows.Forms.CheckBox();
            this.FilterText = new System.Windows.Forms.TextBox();
            this.FilterBox = new System.Windows.Forms.ComboBox();
            this.ClearFilterButton = new System.Windows.Forms.Button();
            this.hashTextBox = new System.Windows.Forms.TextBox();
            this.hashLabel = new System.Windows.Forms.Label();
            this.UICheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // modeSelect
            // 
            this.modeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeSelect.FormattingEnabled = true;
            this.modeSelect.Items.AddRange(new object[] {
            "Multiplayer",
            "Single Player"});
            this.modeSelect.Location = new System.Drawing.Point(12, 11);
            this.modeSelect.MaxDropDownItems = 2;
            this.modeSelect.Name = "modeSelect";
            this.modeSelect.Size = new System.Drawing.Size(88, 21);
            this.modeSelect.TabIndex = 8;
            this.modeSelect.SelectedIndexChanged += new System.EventHandler(this.modeSelect_SelectedIndexChanged);
            // 
            // reloadButton
            // 
            this.reloadButton.Location = new System.Drawing.Point(106, 10);
            this.reloadButton.Name = "reloadButton";
            this.reloadButton.Size = new System.Drawing.Size(84, 23);
            this.reloadButton.TabIndex = 9;
            this.reloadButton.Text = "Reload XML";
            this.reloadButton.UseVisualStyleBackColor = true;
            this.reloadButton.Click += new System.EventHandler(this.reloadButton_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 39);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(1434, 653);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_ColumnHeaderMouseClick);
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            // 
            // PerCharacterCheckBox
            // 
            this.PerCharacterCheckBox.AutoSize = true;
            this.PerCharacterCheckBox.Checked = true;
            this.PerCharacterCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PerCharacterCheckBox.Location = new System.Drawing.Point(197, 13);
            this.PerCharacterCheckBox.Name = "PerCharacterCheckBox";
            this.PerCharacterCheckBox.Size = new System.Drawing.Size(91, 17);
            this.PerCharacterCheckBox.TabIndex = 11;
            this.PerCharacterCheckBox.Text = "Per Character";
            this.PerCharacterCheckBox.ThreeState = true;
            this.PerCharacterCheckBox.UseVisualStyleBackColor = true;
            this.PerCharacterCheckBox.CheckStateChanged += new System.EventHandler(this.FlagCheckBox_CheckStateChanged);
            // 
            // ProfileCheckBox
            // 
            this.ProfileCheckBox.AutoSize = true;
            this.ProfileCheckBox.Checked = true;
            this.ProfileCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ProfileCheckBox.Location = new System.Drawing.Point(294, 13);
            this.ProfileCheckBox.Name = "ProfileCheckBox";
            this.ProfileCheckBox.Size = new System.Drawing.Size(55, 17);
            this.ProfileCheckBox.TabIndex = 12;
            this.ProfileCheckBox.Text = "Profile";
            this.ProfileCheckBox.ThreeState = true;
            this.ProfileCheckBox.UseVisualStyleBackColor = true;
            this.ProfileCheckBox.CheckStateChanged += new System.EventHandler(this.FlagCheckBox_CheckStateChanged);
            // 
            // AuthorityCheckBox
            // 
            this.AuthorityCheckBox.AutoSize = true;
            this.AuthorityCheckBox.Checked = true;
            this.AuthorityCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AuthorityCheckBox.Location = new System.Drawing.Point(355, 13);
            this.AuthorityCheckBox.Name = "AuthorityCheckBox";
            this.AuthorityCheckBox.Size = new System.Drawing.Size(85, 17);
            this.AuthorityCheckBox.TabIndex = 13;
            this.AuthorityCheckBox.Text = "Authoritative";
            this.AuthorityCheckBox.ThreeState = true;
            this.AuthorityCheckBox.UseVisualStyleBackColor = true;
            this.AuthorityCheckBox.CheckStateChanged += new System.EventHandler(this.FlagCheckBox_CheckStateChanged);
            // 
            // CommunityCheckBox
            // 
            this.CommunityCheckBox.AutoSize = true;
            this.CommunityCheckBox.Checked = true;
            this.CommunityCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CommunityCheckBox.Location = new System.Drawing.Point(446, 13);
            this.CommunityCheckBox.Name = "CommunityCheckBox";
            this.CommunityCheckBox.Size = new System.Drawing.Size(77, 17);
            this.CommunityCheckBox.TabIndex = 14;
            this.CommunityCheckBox.Text = "Community";
            this.CommunityCheckBox.ThreeState = true;
            this.CommunityCheckBox.UseVisualStyleBackColor = true;
            this.CommunityCheckBox.CheckStateChanged += new System.EventHandler(this.FlagCheckBox_CheckStateChanged);
            // 
            // FilterText
            // 
            this.FilterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterText.Location = new System.Drawing.Point(1246, 12);
            this.FilterText.Name = "FilterText";
            this.FilterText.Size = new System.Drawing.Size(150, 20);
            this.FilterText.TabIndex = 15;
            this.FilterText.TextChanged += new System.EventHandler(this.FilterText_TextChanged);
            // 
            // FilterBox
            // 
            this.FilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FilterBox.FormattingEnabled = true;
            this.FilterBox.Items.AddRange(new object[] {
            "Name",
            "Description",
            "Category",
            "Hash"});
            this.FilterBox.Location = new System.Drawing.Point(1152, 11);
            this.FilterBox.MaxDropDownItems = 2;
            this.FilterBox.Name = "FilterBox";
            this.FilterBox.Size = new System.Drawing.Size(88, 21);
            this.FilterBox.TabIndex = 16;
            this.FilterBox.SelectedIndexChanged += new System.EventHandler(this.FilterBox_SelectedIndexChanged);
            // 
            // ClearFilterButton
            // 
            this.ClearFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearFilterButton.Location = new System.Drawing.Point(1402, 10);
            this.ClearFilterButton.Name = "ClearFilterButton";
            this.ClearFilterButton.Size = new System.Drawing.Size(44, 23);
            this.ClearFilterButton.TabIndex = 18;
            this.ClearFilterButton.Text = "Clear";
            this.ClearFilterButton.UseVisualStyleBackColor = true;
            this.ClearFilterButton.Click += new System.EventHandler(this.ClearFilterButton_Click);
            // 
            // hashTextBox
            // 
            this.hashTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hashTextBox.Location = new System.Drawing.Point(96, 698);
            this.hashTextBox.Name = "hashTextBox";
            this.hashTextBox.ReadOnly = true;
            this.hashTextBox.Size = new System.Drawing.Size(1349, 20);
            this.hashTextBox.TabIndex = 19;
            // 
            // hashLabel
            // 
            this.hashLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hashLabel.AutoSize = true;
            this.hashLabel.Location = new System.Drawing.Point(8, 702);
            this.hashLabel.Name = "hashLabel";
            this.hashLabel.Size = new System.Drawing.Size(77, 13);
            this.hashLabel.TabIndex = 20;
            this.hashLabel.Text = "Selected Hash";
            // 
            // UICheckBox
            // 
            this.UICheckBox.AutoSize = true;
            this.UICheckBox.Checked = true;
            this.UICheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UICheckBox.Location = new System.Drawing.Point(529, 12);
            this.UICheckBox.Name = "UICheckBox";
            this.UICheckBox.Size = new System.Drawing.Size(37, 17);
            this.UICheckBox.TabIndex = 21;
            this.UICheckBox.Text = "UI";
            this.UICheckBox.ThreeState = true;
            this.UICheckBox.UseVisualStyleBackColor = true;
            this.UICheckBox.CheckStateChanged += new System.EventHandler(this.FlagCheckBox_CheckStateChanged);
            // 
            // ProfileStatsViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1458, 730);
            this.Controls.Add(this.UICheckBox);
            this.Controls.Add(this.hashLabel);
            this.Controls.Add(this.hashTextBox);
            this.Controls.Add(this.PerCharacterCheckBox);
            this.Controls.Add(this.reloadButton);
            this.Controls.Add(this.modeSelect);
            this.Controls.Add(this.ClearFilterButton);
            this.Controls.Add(this.FilterBox);
            this.Controls.Add(this.FilterText);
            this.Controls.Add(this.CommunityCheckBox);
            this.Controls.Add(this.AuthorityCheckBox);
            this.Controls.Add(this.ProfileCheckBox);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProfileStatsViewer";
            this.Text = "Profile Stat Viewer";
            this.Load += new System.EventHandler(this.ProfileStatsViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox modeSelect;
        private System.Windows.Forms.Button reloadButton;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.CheckBox PerCharacterCheckBox;
        private System.Windows.Forms.CheckBox ProfileCheckBox;
        private System.Windows.Forms.CheckBox AuthorityCheckBox;
        private System.Windows.Forms.CheckBox CommunityCheckBox;
        private System.Windows.Forms.TextBox FilterText;
        private System.Windows.Forms.ComboBox FilterBox;
        private System.Windows.Forms.Button ClearFilterButton;
        private System.Windows.Forms.TextBox hashTextBox;
        private System.Windows.Forms.Label hashLabel;
        private System.Windows.Forms.CheckBox UICheckBox;
        string CurrentSort = "Name";
        bool CurrentSortAsc = true;
        string CurrentFilter = "";

        private SortOrder GetSortOrder(int columnIndex)
        {
            if (dataGridView1.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.None ||
                dataGridView1.Columns[columnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                dataGridView1.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;

                return SortOrder.Ascending;
            }

            dataGridView1.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
            return SortOrder.Descending;
        }

        private void BindGridView(string sortColumn = null, bool ascending = true)
        {
            var list = modeSelect.SelectedIndex == 0 ? MPStats : SPStats;

            //do filtering
            if (PerCharacterCheckBox.CheckState != CheckState.Checked)
            {
                list = list.Where(x => x.PerCharacter == (PerCharacterCheckBox.CheckState == CheckState.Indeterminate)).ToList();
            }
            if (ProfileCheckBox.CheckState != CheckState.Checked)
            {
                list = list.Where(x => x.IsProfile == (ProfileCheckBox.CheckState == CheckState.Indeterminate)).ToList();
            }
            if (AuthorityCheckBox.CheckState != CheckState.Checked)
            {
                list = list.Where(x => x.IsAuthority == (AuthorityCheckBox.CheckState == CheckState.Indeterminate)).ToList();
            }
            if (CommunityCheckBox.CheckState != CheckState.Checked)
            {
                list = list.Where(x => x.IsCommunity == (CommunityCheckBox.CheckState == CheckState.Indeterminate)).ToList();
            }
            if (UICheckBox.CheckState != System.Windows.Forms.CheckState.Checked)
            {
                list = list.Where(x => x.IsUi == (UICheckBox.CheckState == System.Windows.Forms.CheckState.Indeterminate)).ToList();
            }


            CurrentFilter = FilterText.Text.Trim().ToLower();
            if (CurrentFilter.Length > 0)
            {
                switch (FilterBox.SelectedIndex)
                {
                    case 1: // desc
                        list = list.Where(x => x.Description.ToLower().Contains(CurrentFilter)).ToList();
                        break;
                    case 2: // category
                        list = list.Where(x => x.Category.ToLower().Contains(CurrentFilter)).ToList();
                        break;
                    case 3:
                        list = list.Where(x => x.HashList.Contains(CurrentFilter)).ToList();
                        break;
                    default: // name
                        list = list.Where(x => x.Name.ToLower().Contains(CurrentFilter)).ToList();
                        break;
                }
            }

            if (sortColumn != null)
            {
                CurrentSort = sortColumn;
                CurrentSortAsc = ascending;
            }
            //sort
            switch (CurrentSort)
            {
                case "IsProfile":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.IsProfile).ThenBy(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.IsProfile).ThenBy(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "PerCharacter":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.PerCharacter).ThenByDescending(x => x.IsProfile).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.PerCharacter).ThenByDescending(x => x.IsProfile).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "IsAuthority":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.IsAuthority).ThenByDescending(x => x.IsProfile).ThenByDescending(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.IsAuthority).ThenByDescending(x => x.IsProfile).ThenByDescending(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "IsCommunity":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.IsCommunity).ThenByDescending(x => x.IsProfile).ThenByDescending(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.IsCommunity).ThenByDescending(x => x.IsProfile).ThenByDescending(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "IsUi":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.IsUi).ThenByDescending(x => x.IsProfile).ThenByDescending(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.IsUi).ThenByDescending(x => x.IsProfile).ThenByDescending(x => x.PerCharacter).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "DataType":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.DataType).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.DataType).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "Min":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderByDescending(x => x.Min.HasValue).ThenBy(x => x.Min).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.Min.HasValue).ThenByDescending(x => x.Min).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "Max":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderByDescending(x => x.Max.HasValue).ThenBy(x => x.Max).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.Max.HasValue).ThenByDescending(x => x.Max).ThenBy(x => x.Name).ToList();
                    }
                    break;
                case "Category":
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.Category).ThenBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.Category).ThenBy(x => x.Name).ToList();
                    }
                    break;
                default:
                    if (CurrentSortAsc)
                    {
                        list = list.OrderBy(x => x.Name).ToList();
                    }
                    else
                    {
                        list = list.OrderByDescending(x => x.Name).ToList();
                    }
                    break;
            }

            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView1.DataSource = null;
            dataGridView1.AutoGenerateColumns = true;
            dataGridView1.DataSource = list;
            dataGridView1_RowsAdded(dataGridView1, null); // Mono raises no RowsAdded for bound rows
            dataGridView1.AutoResizeColumns();
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                col.ReadOnly = false; // Mono makes the columns of a bound List<T> read-only
            }
        }

        public List<Stat> MPStats;
        public List<Stat> SPStats;

        private void ParseStatsXML(string path, string uiPath, List<Stat> stats)
        {
            var uiStatNames = new List<string>();


            var textInfo = new System.Globalization.CultureInfo("en-US", false).TextInfo;
            var category = "";

            try
            {
                if (System.IO.File.Exists(uiPath))
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(uiPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    using (System.Xml.XmlTextReader tr = new System.Xml.XmlTextReader(fs))
                    {
                        tr.XmlResolver = null;
                        while (tr.Read())
                        {
                            switch (tr.NodeType)
                            {
                                case System.Xml.XmlNodeType.Comment:
                                    break;
                                case System.Xml.XmlNodeType.Element:
                                case System.Xml.XmlNodeType.Text:
                                    if (tr.NodeType == System.Xml.XmlNodeType.Element && (tr.Name == "stat"))
                                    {
                                        uiStatNames.Add(tr["name"]);
                                    }
                                    continue;
                                default:
                                    continue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error parsing UI file: \n" + uiPath + "\n\n" + ex.Message);
            }


            try
            {
                if (System.IO.File.Exists(path))
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    using (System.Xml.XmlTextReader tr = new System.Xml.XmlTextReader(fs))
                    {
                        tr.XmlResolver = null;
                        while (tr.Read())
                        {
                            switch (tr.NodeType)
                            {
                                case System.Xml.XmlNodeType.Element:
                                    if (tr.Name == "stat")
                                    {
                                        System.Nullable<int> min = null;
                                        System.Nullable<int> max = null;

                                        string minValue = tr["Min"], maxValue = tr["Max"];
                                        int t;
                                        if (minValue != null && minValue.Length > 0 && int.TryParse(minValue, out t))
                                        {
                                            min = t;
                                        }
                                        if (maxValue != null && maxValue.Length > 0 && int.TryParse(maxValue, out t))
                                        {
                                            max = t;
                                        }

                                        string name = tr["Name"];
                                        Stat stat = new Stat(name, Convert.ToBoolean(tr["online"]),
                                            Convert.ToBoolean(tr["characterStat"]),
                                            Convert.ToBoolean(tr["profile"]),
                                            Convert.ToBoolean(tr["ServerAuthoritative"]),
                                            Convert.ToBoolean(tr["community"]),                                            
                                            uiStatNames.Contains(name),
                                            tr["Type"], tr["Comment"], category, min, max);
                                        stats.Add(stat);
                                    }
                                    break;
                                case System.Xml.XmlNodeType.Comment:
                                    if (!tr.Value.ToLower().Trim().StartsWith("<"))
                                    {
                                        category = tr.Value.Replace("\n", "").Replace("\r", "").Replace("\t", "").Trim();
                                        if (category.StartsWith("DO NOT DELETE"))
                                        {
                                            category = "Infrastructure Test";
                                        }
                                        category = textInfo.ToTitleCase(category);
                                    }
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Could not load stat data.\n\nPlease ensure you have latest on:\n" + path, "Error Loading Stats Data");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error parsing stat file: \n" + path + "\n\n" + ex.Message);
            }
        }

        private void ParseAllStatsXML(bool reload = false)
        {
            if (reload)
            {
                SPStats.Clear();
                MPStats.Clear();
            }
            string[] defaultPaths = new string[] {
                @"gta5\titleupdate\dev",
                @"gta5\titleupdate\dev\dlc_patch\mpBeach",
                @"gta5_dlc\mpPacks\mpBusiness\build\dev",
                @"gta5_dlc\mpPacks\mpBusiness2\build\dev",
                @"gta5_dlc\mpPacks\mpSports\build\dev",
                @"gta5_dlc\mpPacks\mpHipster\build\dev",
                @"gta5_dlc\mpPacks\mpValentines\build\dev",
                @"gta5_dlc\mpPacks\mpHeist\build\dev",
                @"gta5_dlc\mpPacks\mpPilot\build\dev",
                @"gta5_dlc\mpPacks\mpLTS\build\dev",
                @"gta5_dlc\spPacks\spAssassination\build\dev",
            };

            List<string> paths = new List<string>();

            var pathsFile = System.IO.Path.Combine(Application.StartupPath, "StatsSetupXmlPaths.txt");
            if (System.IO.File.Exists(pathsFile))
            {
                using (var file = new System.IO.StreamReader(pathsFile))
                {
                    while (!file.EndOfStream)
                    {
                        var line = file.ReadLine().Trim();

                        if (line.Length > 0 && !line.StartsWith("#"))
                        {
                            paths.Add(line);
                        }
                    }
                }
            }

            if (paths.Count == 0)
            {
                paths = defaultPaths.ToList();
            }

            foreach (var path in paths)
            {
                ParseStatsXML(@"x:\" + path + @"\common\data\spStatsSetup.xml", @"x:\gta5\titleupdate\dev\common\data\ui\spStatsSetupUI.xml", SPStats);
                if (!path.Contains("spPacks"))
                {
                    ParseStatsXML(@"x:\" + path + @"\common\data\mpStatsSetup.xml", @"x:\gta5\titleupdate\dev\common\data\ui\mpStatsSetupUI.xml", MPStats);
                }
            }
        }

        public ProfileStatsViewer()
        {
            Console.WriteLine(Hash.ComputeInt("MP0_ADVRIFLE_DEATHS"));
            InitializeComponent();
        }

        private void ProfileStatsViewer_Load(object sender, EventArgs e)
        {
            SPStats = new List<Stat>();
            MPStats = new List<Stat>();

            ParseAllStatsXML();
            modeSelect.SelectedIndex = 0;
            FilterBox.SelectedIndex = 0;
            BindGridView();
        }

        private void modeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindGridView();
        }

        private void reloadButton_Click(object sender, EventArgs e)
        {
            ParseAllStatsXML(true);
            BindGridView();
        }

        private void FlagCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            BindGridView();
        }

        private void FilterButton_Click(object sender, EventArgs e)
        {
            BindGridView();
        }

        private void FilterText_TextChanged(object sender, EventArgs e)
        {
            if (FilterText.Text.Trim().ToLower() != CurrentFilter)
            {
                BindGridView();
            }
        }

        private void FilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //only filter if there is already a filter set
            if (CurrentFilter != "")
                BindGridView();
        }

        private void ClearFilterButton_Click(object sender, EventArgs e)
        {
            FilterText.Text = "";
            BindGridView();
        }

        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string col = dataGridView1.Columns[e.ColumnIndex].Name;
            var order = GetSortOrder(e.ColumnIndex);
            BindGridView(col, order == SortOrder.Ascending);
            dataGridView1.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = order;
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            hashTextBox.Text = "";
            var list = (dataGridView1.DataSource as List<Stat>);
            if (list != null)
            {
                var stat = dataGridView1.Rows[e.RowIndex].DataBoundItem as Stat;
                hashTextBox.Text = stat.HashList.Aggregate((x, y) => x + ", " + y);
                hashLabel.Text = hashTextBox.Text.Contains(",") ? "Selected Hashes" : "Selected Hash";
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var statName = dataGridView1[0, e.RowIndex].Value.ToString();
            var stat = modeSelect.SelectedIndex == 0 ? MPStats.Where(x => x.Name == statName).FirstOrDefault() : SPStats.Where(x => x.Name == statName).FirstOrDefault();
            if (stat != null)
            {
                stat.IsModified = true;
            }
            dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
        }

        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                var stat = r.DataBoundItem as Stat;
                if (stat != null && stat.IsModified)
                {
                    r.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                }
            }
        }


    }
}
