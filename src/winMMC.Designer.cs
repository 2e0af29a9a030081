namespace MapToMapConverter
{
    partial class winMMC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winMMC));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.processToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menGetProvinceOwnershipTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.validateSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.validateDestinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScenario = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScope = new System.Windows.Forms.ToolStripMenuItem();
            this.checkProvinces = new System.Windows.Forms.ToolStripMenuItem();
            this.checkOOB = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPeople = new System.Windows.Forms.ToolStripMenuItem();
            this.checkTechs = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPerformValidation = new System.Windows.Forms.ToolStripMenuItem();
            this.checkDeleteFleetsOnTheSeas = new System.Windows.Forms.ToolStripMenuItem();
            this.checkSortProvinceEntries = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readmeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.Folders = new System.Windows.Forms.GroupBox();
            this.buttonHelp3 = new System.Windows.Forms.Button();
            this.buttonHelp2 = new System.Windows.Forms.Button();
            this.buttonHelp1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSourceBrowse = new System.Windows.Forms.Button();
            this.buttonDestinationBrowse = new System.Windows.Forms.Button();
            this.buttonIDConversionBrowse = new System.Windows.Forms.Button();
            this.textSource = new System.Windows.Forms.TextBox();
            this.textDestination = new System.Windows.Forms.TextBox();
            this.textTablesPath = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.Folders.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.processToolStripMenuItem,
            this.modeToolStripMenuItem,
            this.menuScope,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(472, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // processToolStripMenuItem
            // 
            this.processToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertToolStripMenuItem,
            this.menGetProvinceOwnershipTable,
            this.toolStripSeparator1,
            this.validateSourceToolStripMenuItem,
            this.validateDestinationToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.processToolStripMenuItem.Name = "processToolStripMenuItem";
            this.processToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.processToolStripMenuItem.Text = "Process";
            // 
            // convertToolStripMenuItem
            // 
            this.convertToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            this.convertToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.convertToolStripMenuItem.Text = "Convert";
            this.convertToolStripMenuItem.Click += new System.EventHandler(this.convertToolStripMenuItem_Click);
            // 
            // menGetProvinceOwnershipTable
            // 
            this.menGetProvinceOwnershipTable.Name = "menGetProvinceOwnershipTable";
            this.menGetProvinceOwnershipTable.Size = new System.Drawing.Size(228, 22);
            this.menGetProvinceOwnershipTable.Text = "Get province ownership table";
            this.menGetProvinceOwnershipTable.Click += new System.EventHandler(this.menGetProvinceOwnershipTable_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(225, 6);
            // 
            // validateSourceToolStripMenuItem
            // 
            this.validateSourceToolStripMenuItem.Name = "validateSourceToolStripMenuItem";
            this.validateSourceToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.validateSourceToolStripMenuItem.Text = "Validate source";
            this.validateSourceToolStripMenuItem.Click += new System.EventHandler(this.validateSourceToolStripMenuItem_Click);
            // 
            // validateDestinationToolStripMenuItem
            // 
            this.validateDestinationToolStripMenuItem.Name = "validateDestinationToolStripMenuItem";
            this.validateDestinationToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.validateDestinationToolStripMenuItem.Text = "Validate destination";
            this.validateDestinationToolStripMenuItem.Click += new System.EventHandler(this.validateDestinationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(225, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // modeToolStripMenuItem
            // 
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuScenario,
            this.menuAI});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            this.modeToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.modeToolStripMenuItem.Text = "Mode";
            // 
            // menuScenario
            // 
            this.menuScenario.Checked = true;
            this.menuScenario.CheckOnClick = true;
            this.menuScenario.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuScenario.Name = "menuScenario";
            this.menuScenario.Size = new System.Drawing.Size(119, 22);
            this.menuScenario.Text = "Scenario";
            this.menuScenario.CheckedChanged += new System.EventHandler(this.scenarioToolStripMenuItem_CheckedChanged);
            // 
            // menuAI
            // 
            this.menuAI.CheckOnClick = true;
            this.menuAI.Name = "menuAI";
            this.menuAI.Size = new System.Drawing.Size(119, 22);
            this.menuAI.Text = "AI";
            this.menuAI.CheckedChanged += new System.EventHandler(this.menuAI_CheckedChanged);
            // 
            // menuScope
            // 
            this.menuScope.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkProvinces,
            this.checkOOB,
            this.checkPeople,
            this.checkTechs});
            this.menuScope.Name = "menuScope";
            this.menuScope.Size = new System.Drawing.Size(51, 20);
            this.menuScope.Text = "Scope";
            this.menuScope.DropDownOpening += new System.EventHandler(this.menuScope_DropDownOpening);
            // 
            // checkProvinces
            // 
            this.checkProvinces.Checked = true;
            this.checkProvinces.CheckOnClick = true;
            this.checkProvinces.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkProvinces.Name = "checkProvinces";
            this.checkProvinces.Size = new System.Drawing.Size(169, 22);
            this.checkProvinces.Text = "Provinces";
            // 
            // checkOOB
            // 
            this.checkOOB.Checked = true;
            this.checkOOB.CheckOnClick = true;
            this.checkOOB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkOOB.Name = "checkOOB";
            this.checkOOB.Size = new System.Drawing.Size(169, 22);
            this.checkOOB.Text = "Order of Battle";
            // 
            // checkPeople
            // 
            this.checkPeople.Checked = true;
            this.checkPeople.CheckOnClick = true;
            this.checkPeople.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPeople.Name = "checkPeople";
            this.checkPeople.Size = new System.Drawing.Size(169, 22);
            this.checkPeople.Text = "People";
            // 
            // checkTechs
            // 
            this.checkTechs.Checked = true;
            this.checkTechs.CheckOnClick = true;
            this.checkTechs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTechs.Name = "checkTechs";
            this.checkTechs.Size = new System.Drawing.Size(169, 22);
            this.checkTechs.Text = "Techs (erase only)";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkPerformValidation,
            this.checkDeleteFleetsOnTheSeas,
            this.checkSortProvinceEntries});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // checkPerformValidation
            // 
            this.checkPerformValidation.Checked = true;
            this.checkPerformValidation.CheckOnClick = true;
            this.checkPerformValidation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPerformValidation.Name = "checkPerformValidation";
            this.checkPerformValidation.Size = new System.Drawing.Size(204, 22);
            this.checkPerformValidation.Text = "Validate after conversion";
            // 
            // checkDeleteFleetsOnTheSeas
            // 
            this.checkDeleteFleetsOnTheSeas.Checked = true;
            this.checkDeleteFleetsOnTheSeas.CheckOnClick = true;
            this.checkDeleteFleetsOnTheSeas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDeleteFleetsOnTheSeas.Name = "checkDeleteFleetsOnTheSeas";
            this.checkDeleteFleetsOnTheSeas.Size = new System.Drawing.Size(204, 22);
            this.checkDeleteFleetsOnTheSeas.Text = "Delete fleets on the seas";
            // 
            // checkSortProvinceEntries
            // 
            this.checkSortProvinceEntries.Checked = true;
            this.checkSortProvinceEntries.CheckOnClick = true;
            this.checkSortProvinceEntries.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSortProvinceEntries.Name = "checkSortProvinceEntries";
            this.checkSortProvinceEntries.Size = new System.Drawing.Size(204, 22);
            this.checkSortProvinceEntries.Text = "Sort numeric entries";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readmeToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // readmeToolStripMenuItem
            // 
            this.readmeToolStripMenuItem.Name = "readmeToolStripMenuItem";
            this.readmeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.readmeToolStripMenuItem.Text = "Readme";
            this.readmeToolStripMenuItem.Click += new System.EventHandler(this.readmeToolStripMenuItem_Click);
            // 
            // Folders
            // 
            this.Folders.Controls.Add(this.buttonHelp3);
            this.Folders.Controls.Add(this.buttonHelp2);
            this.Folders.Controls.Add(this.buttonHelp1);
            this.Folders.Controls.Add(this.label3);
            this.Folders.Controls.Add(this.label2);
            this.Folders.Controls.Add(this.label1);
            this.Folders.Controls.Add(this.buttonSourceBrowse);
            this.Folders.Controls.Add(this.buttonDestinationBrowse);
            this.Folders.Controls.Add(this.buttonIDConversionBrowse);
            this.Folders.Controls.Add(this.textSource);
            this.Folders.Controls.Add(this.textDestination);
            this.Folders.Controls.Add(this.textTablesPath);
            this.Folders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Folders.Location = new System.Drawing.Point(0, 24);
            this.Folders.Name = "Folders";
            this.Folders.Size = new System.Drawing.Size(472, 100);
            this.Folders.TabIndex = 10;
            this.Folders.TabStop = false;
            this.Folders.Text = "Directories";
            // 
            // buttonHelp3
            // 
            this.buttonHelp3.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp3.Image")));
            this.buttonHelp3.Location = new System.Drawing.Point(440, 69);
            this.buttonHelp3.Name = "buttonHelp3";
            this.buttonHelp3.Size = new System.Drawing.Size(26, 23);
            this.buttonHelp3.TabIndex = 21;
            this.buttonHelp3.UseVisualStyleBackColor = true;
            this.buttonHelp3.Click += new System.EventHandler(this.buttonHelp3_Click);
            // 
            // buttonHelp2
            // 
            this.buttonHelp2.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp2.Image")));
            this.buttonHelp2.Location = new System.Drawing.Point(440, 44);
            this.buttonHelp2.Name = "buttonHelp2";
            this.buttonHelp2.Size = new System.Drawing.Size(26, 23);
            this.buttonHelp2.TabIndex = 20;
            this.buttonHelp2.UseVisualStyleBackColor = true;
            this.buttonHelp2.Click += new System.EventHandler(this.buttonHelp2_Click);
            // 
            // buttonHelp1
            // 
            this.buttonHelp1.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp1.Image")));
            this.buttonHelp1.Location = new System.Drawing.Point(440, 19);
            this.buttonHelp1.Name = "buttonHelp1";
            this.buttonHelp1.Size = new System.Drawing.Size(26, 23);
            this.buttonHelp1.TabIndex = 19;
            this.buttonHelp1.UseVisualStyleBackColor = true;
            this.buttonHelp1.Click += new System.EventHandler(this.buttonHelp1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Destination";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Source";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Conversion tables";
            // 
            // buttonSourceBrowse
            // 
            this.buttonSourceBrowse.Image = ((System.Drawing.Image)(resources.GetObject("buttonSourceBrowse.Image")));
            this.buttonSourceBrowse.Location = new System.Drawing.Point(408, 44);
            this.buttonSourceBrowse.Name = "buttonSourceBrowse";
            this.buttonSourceBrowse.Size = new System.Drawing.Size(26, 23);
            this.buttonSourceBrowse.TabIndex = 15;
            this.buttonSourceBrowse.UseVisualStyleBackColor = true;
            this.buttonSourceBrowse.Click += new System.EventHandler(this.buttonSourceBrowse_Click);
            // 
            // buttonDestinationBrowse
            // 
            this.buttonDestinationBrowse.Image = ((System.Drawing.Image)(resources.GetObject("buttonDestinationBrowse.Image")));
            this.buttonDestinationBrowse.Location = new System.Drawing.Point(408, 70);
            this.buttonDestinationBrowse.Name = "buttonDestinationBrowse";
            this.buttonDestinationBrowse.Size = new System.Drawing.Size(26, 23);
            this.buttonDestinationBrowse.TabIndex = 14;
            this.buttonDestinationBrowse.UseVisualStyleBackColor = true;
            this.buttonDestinationBrowse.Click += new System.EventHandler(this.buttonDestinationBrowse_Click);
            // 
            // buttonIDConversionBrowse
            // 
            this.buttonIDConversionBrowse.Image = ((System.Drawing.Image)(resources.GetObject("buttonIDConversionBrowse.Image")));
            this.buttonIDConversionBrowse.Location = new System.Drawing.Point(408, 19);
            this.buttonIDConversionBrowse.Name = "buttonIDConversionBrowse";
            this.buttonIDConversionBrowse.Size = new System.Drawing.Size(26, 23);
            this.buttonIDConversionBrowse.TabIndex = 13;
            this.buttonIDConversionBrowse.UseVisualStyleBackColor = true;
            this.buttonIDConversionBrowse.Click += new System.EventHandler(this.buttonIDConversionBrowse_Click);
            // 
            // textSource
            // 
            this.textSource.Location = new System.Drawing.Point(114, 46);
            this.textSource.Name = "textSource";
            this.textSource.Size = new System.Drawing.Size(288, 20);
            this.textSource.TabIndex = 12;
            // 
            // textDestination
            // 
            this.textDestination.Location = new System.Drawing.Point(114, 72);
            this.textDestination.Name = "textDestination";
            this.textDestination.Size = new System.Drawing.Size(288, 20);
            this.textDestination.TabIndex = 11;
            // 
            // textTablesPath
            // 
            this.textTablesPath.Location = new System.Drawing.Point(114, 19);
            this.textTablesPath.Name = "textTablesPath";
            this.textTablesPath.Size = new System.Drawing.Size(288, 20);
            this.textTablesPath.TabIndex = 10;
            // 
            // winMMC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 124);
            this.Controls.Add(this.Folders);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "winMMC";
            this.Text = "Map-to-Map Converter 3.0";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.Folders.ResumeLayout(false);
            this.Folders.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem processToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readmeToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem validateSourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem validateDestinationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkPerformValidation;
        private System.Windows.Forms.ToolStripMenuItem checkDeleteFleetsOnTheSeas;
        private System.Windows.Forms.GroupBox Folders;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSourceBrowse;
        private System.Windows.Forms.Button buttonDestinationBrowse;
        private System.Windows.Forms.Button buttonIDConversionBrowse;
        private System.Windows.Forms.TextBox textSource;
        private System.Windows.Forms.TextBox textDestination;
        private System.Windows.Forms.TextBox textTablesPath;
        private System.Windows.Forms.Button buttonHelp3;
        private System.Windows.Forms.Button buttonHelp2;
        private System.Windows.Forms.Button buttonHelp1;
        private System.Windows.Forms.ToolStripMenuItem menGetProvinceOwnershipTable;
        private System.Windows.Forms.ToolStripMenuItem checkSortProvinceEntries;
        private System.Windows.Forms.ToolStripMenuItem menuScope;
        private System.Windows.Forms.ToolStripMenuItem checkProvinces;
        private System.Windows.Forms.ToolStripMenuItem checkPeople;
        private System.Windows.Forms.ToolStripMenuItem checkTechs;
        private System.Windows.Forms.ToolStripMenuItem checkOOB;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuScenario;
        private System.Windows.Forms.ToolStripMenuItem menuAI;
    }
}
