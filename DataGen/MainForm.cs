/*
 * Main window of a test-data generator: it loads generator plugins at startup, keeps one current
 * project settings object, and lets the user create, open, edit and save that project as XML.
 * Generation runs on a BackgroundWorker. GenerateData locks the UI and starts it, DoWork resets
 * the generators and calls OutputData2Csv, and that method writes every row to a delimited text
 * file and reports progress through NotifyGenerateProgress. It returns up to 100 rows, which
 * ShowPreview shows on the UI thread, and RunWorkerCompleted then unlocks the UI. The
 * isProjectModified flag is shared by the handlers and decides whether New, Open and closing ask
 * to save first. FilePath parameters are stored relative to the project file when saving and are
 * made absolute again before they are edited or used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DataGen.Plugin;

namespace DataGen
{
    public class MainForm : Form
    {
        /// <summary>
        /// Current project. NewProject and OpenProject replace this object outright, so handlers
        /// always read the field rather than keeping their own reference.
        /// </summary>
        private DataGenProjectSettings projectSettings = new DataGenProjectSettings();
        /// <summary>
        /// Dirty flag. Column edits, project-setting edits and count changes set it. A successful
        /// save, a new project, a successful open or the end of the constructor clears it.
        /// </summary>
        private bool isProjectModified;

        #region "プレビュー"
        /// <summary>
        /// プレビューする件数
        /// </summary>
        private const int MaxPreviewRowCount = 100;
        #endregion

        /// <summary>
        /// Shared with ColumnSettingForm. OpenProject also uses it to bind each stored generator
        /// class name to a loaded plugin.
        /// </summary>
        private PluginManager<GeneratorBase> pluginManager = new PluginManager<GeneratorBase>();

        /// <summary>
        /// Lets the worker thread hand the finished preview DataSet to ShowPreview on the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void ShowPreviewDelegate(DataSet ds);

        public MainForm()
        {
            InitializeComponent();
            // The error-log handler is attached only when the application setting is exactly the
            // string "1". It must be attached before LoadPlugins so that errors raised while
            // loading reach it.
            if (System.Configuration.ConfigurationManager.AppSettings.Get("outputErrorReport") == "1")
            {
                pluginManager.PluginLoadError += new EventHandler<PluginManager<GeneratorBase>.PluginLoadErrorEventArgs>(pluginManager_PluginLoadError);
            }
            // Searches the plugin folder next to the executable and all of its subfolders,
            // independent of the working directory.
            pluginManager.LoadPlugins(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "plugin"), SearchOption.AllDirectories);

            // With no plugins no column can get a generator, so the editing, file and generation
            // controls are disabled. Help, version and exit stay usable.
            if (pluginManager.Plugins.Count == 0)
            {
                this.dgvGeneratedData.Enabled = false;
                this.btnCancel.Enabled = false;
                this.nudGenerateCount.Enabled = false;
                this.btnGenerate.Enabled = false;
                this.tsmEdit_ColumnSettings.Enabled = false;
                this.tsmProject_ProjectSettings.Enabled = false;
                this.tsmFile_New.Enabled = false;
                this.tsmFile_Open.Enabled = false;
                this.tsmFile_Save.Enabled = false;
                this.tsmFile_SaveAs.Enabled = false;
                MessageBox.Show(AppResource.PluginIsNothing);
            }

            // Pushes the empty project into the title, count box and grid. Setting the count box
            // can raise ValueChanged, which marks the project modified.
            SetProjectSettings(projectSettings);

            // Cleared after SetProjectSettings so that the initial load never counts as an unsaved
            // change.
            this.isProjectModified = false;
        }

        /// <summary>
        /// プラグインのロードエラーイベントが発生した時に、エラーログファイルに出力します。
        /// </summary>
        private void pluginManager_PluginLoadError(object sender, PluginManager<GeneratorBase>.PluginLoadErrorEventArgs e)
        {
            // The relative file name puts the log in the current working directory. Append mode
            // adds each failure's message and stack trace after earlier entries.
            using (StreamWriter sw = new StreamWriter("error.log", true, Encoding.UTF8))
            {
                sw.WriteLine(e.Error.Message);
                sw.WriteLine(e.Error.StackTrace);
            }
        }

        /// <summary>
        /// 現在編集中の項目設定ファイルが存在する場合は保存確認ダイアログを表示させます。
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 件数のみの変更も編集中とみなす
            if (this.projectSettings.GenerateCount != this.nudGenerateCount.Value)
            {
                this.isProjectModified = true;
            }

            if (this.isProjectModified)
            {
                // Yes saves, either to the known path or through a Save As dialog when there is
                // none. No closes without saving. Cancel, or any failed or abandoned save, keeps
                // the form open by setting e.Cancel.
                DialogResult dr = MessageBox.Show(AppResource.ProjectChangedConfirmDialogMessage, AppResource.ProjectChangedConfirmDialogTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                switch (dr)
                {
                    case DialogResult.Yes:
                        if (this.projectSettings != null && !string.IsNullOrEmpty(this.projectSettings.ProjectPath))
                        {
                            if (!SaveProject(this.projectSettings.ProjectPath, this.projectSettings))
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else
                        {
                            // A null result means the file dialog was dismissed and false means
                            // writing failed. Either one keeps the window open.
                            bool? result = SaveProjectAs(this.projectSettings);
                            if (!result.HasValue || result.Value != true)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        return;
                }
            }
        }

        #region メニューアイテム選択時のイベントハンドル

        /// <summary>
        /// New and Open follow one pattern. A dirty project first goes through SaveModifiedProject,
        /// and the action runs only when that returns true, meaning the project was saved or the
        /// user chose No.
        /// </summary>
        private void tsmFile_New_Click(object sender, EventArgs e)
        {
            if (this.isProjectModified)
            {
                if (this.SaveModifiedProject())
                {
                    this.NewProject();
                }
            }
            else
            {
                this.NewProject();
            }

        }

        private void tsmFile_Open_Click(object sender, EventArgs e)
        {
            if (this.isProjectModified)
            {
                if (this.SaveModifiedProject())
                {
                    this.OpenProject();
                }
            }
            else
            {
                this.OpenProject();
            }
        }

        private void tsmFile_Save_Click(object sender, EventArgs e)
        {
            // Writes to ProjectPath without asking for a path. NewProject disables this item, and
            // successful opens and saves enable it again.
            this.SaveProject(this.projectSettings.ProjectPath, this.projectSettings);
        }

        private void tsmFile_SaveAs_Click(object sender, EventArgs e)
        {
            // The nullable result is ignored here because SaveProject already shows any error
            // itself.
            SaveProjectAs(this.projectSettings);
        }

        private void tsmFile_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmEdit_ColumnSettings_Click(object sender, EventArgs e)
        {
            ColumnSettingForm form = new ColumnSettingForm();
            form.LoadPlugins(this.pluginManager);
            // Stored relative paths are made absolute before the dialog receives the columns.
            // Without a project path no conversion is done.
            if (!string.IsNullOrWhiteSpace(this.projectSettings.ProjectPath))
            {
                this.ConvertFilePathToAbsolutePath(this.projectSettings.ProjectPath, this.projectSettings.ColumnSettings);
            }
            form.CopySettings(this.projectSettings.ColumnSettings);
            // The project's column list is replaced only when the dialog returns OK.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                this.isProjectModified = true;
                // Clear followed by AddRange keeps the same list instance inside projectSettings.
                // SetProjectSettings then rebuilds the grid columns and drops the old preview
                // rows.
                this.projectSettings.ColumnSettings.Clear();
                this.projectSettings.ColumnSettings.AddRange(form.ColumnSettings.ToArray());
                SetProjectSettings(this.projectSettings);
            }
        }

        private void tsmProject_ProjectSettings_Click(object sender, EventArgs e)
        {
            // The dialog receives the project object itself, and its IsModified result decides
            // whether the project becomes dirty.
            DataGenSettingForm form = new DataGenSettingForm(this.projectSettings);
            form.ShowDialog(this);
            if (form.IsModified)
            {
                this.isProjectModified = true;
            }
        }

        private void tsmHelp_ShowHelp_Click(object sender, EventArgs e)
        {
            // Opens the help file configured on the form's HelpProvider.
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace);
        }

        private void tsmHelp_Version_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog(this);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // This dialog chooses only the output data file. Generating does not save the project.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.Filter = AppResource.DataFileDialogFilter;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.GenerateData(sfd.FileName);
            }
        }

        #region "キャンセル処理"
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending. OutputData2Csv checks it once per row,
            // so the stop happens before the next row is written.
            if (this.dataGenerateWorker != null && this.dataGenerateWorker.IsBusy)
            {
                this.dataGenerateWorker.CancelAsync();
            }
        }
        #endregion

        private void nudGenerateCount_ValueChanged(object sender, EventArgs e)
        {
            // The cast stays within int range because the control's Maximum is int.MaxValue. Every
            // value change marks the project modified, including one made by SetProjectSettings.
            this.projectSettings.GenerateCount = (int)this.nudGenerateCount.Value;
            this.isProjectModified = true;
        }

        #endregion

        /// <summary>
        /// Non-null only while a generation runs. GenerateData creates it and RunWorkerCompleted
        /// clears it, which is why the Cancel handler checks it for null.
        /// </summary>
        private BackgroundWorker dataGenerateWorker;

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFile_New = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFile_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmFile_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFile_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdit_ColumnSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmProject_ProjectSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp_ShowHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmHelp_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvGeneratedData = new System.Windows.Forms.DataGridView();
            this.lblGenerateCount = new System.Windows.Forms.Label();
            this.nudGenerateCount = new System.Windows.Forms.NumericUpDown();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGeneratedData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGenerateCount)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmEdit,
            this.tsmProject,
            this.tsmHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.helpProvider1.SetShowHelp(this.menuStrip1, ((bool)(resources.GetObject("menuStrip1.ShowHelp"))));
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile_New,
            this.tsmFile_Open,
            this.toolStripMenuItem1,
            this.tsmFile_Save,
            this.tsmFile_SaveAs,
            this.toolStripMenuItem2,
            this.tsmFile_Exit});
            this.tsmFile.Name = "tsmFile";
            resources.ApplyResources(this.tsmFile, "tsmFile");
            // 
            // tsmFile_New
            // 
            this.tsmFile_New.Name = "tsmFile_New";
            resources.ApplyResources(this.tsmFile_New, "tsmFile_New");
            this.tsmFile_New.Click += new System.EventHandler(this.tsmFile_New_Click);
            // 
            // tsmFile_Open
            // 
            this.tsmFile_Open.Name = "tsmFile_Open";
            resources.ApplyResources(this.tsmFile_Open, "tsmFile_Open");
            this.tsmFile_Open.Click += new System.EventHandler(this.tsmFile_Open_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmFile_Save
            // 
            resources.ApplyResources(this.tsmFile_Save, "tsmFile_Save");
            this.tsmFile_Save.Name = "tsmFile_Save";
            this.tsmFile_Save.Click += new System.EventHandler(this.tsmFile_Save_Click);
            // 
            // tsmFile_SaveAs
            // 
            this.tsmFile_SaveAs.Name = "tsmFile_SaveAs";
            resources.ApplyResources(this.tsmFile_SaveAs, "tsmFile_SaveAs");
            this.tsmFile_SaveAs.Click += new System.EventHandler(this.tsmFile_SaveAs_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // tsmFile_Exit
            // 
            this.tsmFile_Exit.Name = "tsmFile_Exit";
            resources.ApplyResources(this.tsmFile_Exit, "tsmFile_Exit");
            this.tsmFile_Exit.Click += new System.EventHandler(this.tsmFile_Exit_Click);
            // 
            // tsmEdit
            // 
            this.tsmEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmEdit_ColumnSettings});
            this.tsmEdit.Name = "tsmEdit";
            resources.ApplyResources(this.tsmEdit, "tsmEdit");
            // 
            // tsmEdit_ColumnSettings
            // 
            this.tsmEdit_ColumnSettings.Name = "tsmEdit_ColumnSettings";
            resources.ApplyResources(this.tsmEdit_ColumnSettings, "tsmEdit_ColumnSettings");
            this.tsmEdit_ColumnSettings.Click += new System.EventHandler(this.tsmEdit_ColumnSettings_Click);
            // 
            // tsmProject
            // 
            this.tsmProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmProject_ProjectSettings});
            this.tsmProject.Name = "tsmProject";
            resources.ApplyResources(this.tsmProject, "tsmProject");
            // 
            // tsmProject_ProjectSettings
            // 
            this.tsmProject_ProjectSettings.Name = "tsmProject_ProjectSettings";
            resources.ApplyResources(this.tsmProject_ProjectSettings, "tsmProject_ProjectSettings");
            this.tsmProject_ProjectSettings.Click += new System.EventHandler(this.tsmProject_ProjectSettings_Click);
            // 
            // tsmHelp
            // 
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmHelp_ShowHelp,
            this.toolStripMenuItem3,
            this.tsmHelp_Version});
            this.tsmHelp.Name = "tsmHelp";
            resources.ApplyResources(this.tsmHelp, "tsmHelp");
            // 
            // tsmHelp_ShowHelp
            // 
            this.tsmHelp_ShowHelp.Name = "tsmHelp_ShowHelp";
            resources.ApplyResources(this.tsmHelp_ShowHelp, "tsmHelp_ShowHelp");
            this.tsmHelp_ShowHelp.Click += new System.EventHandler(this.tsmHelp_ShowHelp_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // tsmHelp_Version
            // 
            this.tsmHelp_Version.Name = "tsmHelp_Version";
            resources.ApplyResources(this.tsmHelp_Version, "tsmHelp_Version");
            this.tsmHelp_Version.Click += new System.EventHandler(this.tsmHelp_Version_Click);
            // 
            // dgvGeneratedData
            // 
            this.dgvGeneratedData.AllowUserToAddRows = false;
            this.dgvGeneratedData.AllowUserToDeleteRows = false;
            this.dgvGeneratedData.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvGeneratedData, "dgvGeneratedData");
            this.dgvGeneratedData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGeneratedData.Name = "dgvGeneratedData";
            this.dgvGeneratedData.ReadOnly = true;
            this.dgvGeneratedData.RowTemplate.Height = 21;
            this.helpProvider1.SetShowHelp(this.dgvGeneratedData, ((bool)(resources.GetObject("dgvGeneratedData.ShowHelp"))));
            // 
            // lblGenerateCount
            // 
            resources.ApplyResources(this.lblGenerateCount, "lblGenerateCount");
            this.lblGenerateCount.Name = "lblGenerateCount";
            this.helpProvider1.SetShowHelp(this.lblGenerateCount, ((bool)(resources.GetObject("lblGenerateCount.ShowHelp"))));
            // 
            // nudGenerateCount
            // 
            resources.ApplyResources(this.nudGenerateCount, "nudGenerateCount");
            this.nudGenerateCount.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudGenerateCount.Name = "nudGenerateCount";
            this.helpProvider1.SetShowHelp(this.nudGenerateCount, ((bool)(resources.GetObject("nudGenerateCount.ShowHelp"))));
            this.nudGenerateCount.Value = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudGenerateCount.ValueChanged += new System.EventHandler(this.nudGenerateCount_ValueChanged);
            // 
            // btnGenerate
            // 
            resources.ApplyResources(this.btnGenerate, "btnGenerate");
            this.btnGenerate.Name = "btnGenerate";
            this.helpProvider1.SetShowHelp(this.btnGenerate, ((bool)(resources.GetObject("btnGenerate.ShowHelp"))));
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.helpProvider1.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.nudGenerateCount);
            this.Controls.Add(this.lblGenerateCount);
            this.Controls.Add(this.dgvGeneratedData);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGeneratedData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGenerateCount)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Controls assigned and wired up in InitializeComponent.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmFile;
        private ToolStripMenuItem tsmFile_New;
        private ToolStripMenuItem tsmFile_Open;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem tsmFile_Save;
        private ToolStripMenuItem tsmFile_SaveAs;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem tsmFile_Exit;
        private ToolStripMenuItem tsmEdit;
        private ToolStripMenuItem tsmEdit_ColumnSettings;
        private DataGridView dgvGeneratedData;
        private Label lblGenerateCount;
        private NumericUpDown nudGenerateCount;
        private Button btnGenerate;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button btnCancel;
        private ToolStripMenuItem tsmProject;
        private ToolStripMenuItem tsmProject_ProjectSettings;
        private ToolStripMenuItem tsmHelp;
        private ToolStripMenuItem tsmHelp_Version;
        private HelpProvider helpProvider1;
        private ToolStripMenuItem tsmHelp_ShowHelp;
        private ToolStripSeparator toolStripMenuItem3;

        #region メソッド

        /// <summary>
        /// 新規プロジェクト作成
        /// </summary>
        private void NewProject()
        {
            // The fresh settings object drops the old columns and path. SetProjectSettings may
            // mark the project modified through the count box, so the flag is cleared after it.
            this.projectSettings = new DataGenProjectSettings();
            this.SetProjectSettings(this.projectSettings);
            // A new project has no path for Save to write to, so only Save As is offered.
            this.tsmFile_Save.Enabled = false;
            this.isProjectModified = false;
        }

        /// <summary>
        /// プロジェクトを開く
        /// </summary>
        private void OpenProject()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = AppResource.ProjectFileDialogFilter;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The file is opened for reading only, and exclusively (FileShare.None), so
                    // another process holding it open makes this throw IOException.
                    using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        // Whitespace is kept exactly as written. With XmlResolver set to null, no
                        // external DTD or entity is fetched during Load.
                        XmlDocument doc = new XmlDocument() { PreserveWhitespace = true, XmlResolver = null };
                        doc.Load(fs);

                        DataGenProjectSettings settings = null;
                        // The serializer reads from the already-loaded DOM. Malformed XML
                        // therefore fails in Load as an XmlException, and a wrong document shape
                        // fails in the serializer as an InvalidOperationException.
                        using (XmlNodeReader reader = new XmlNodeReader(doc.DocumentElement))
                        {
                            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DataGenProjectSettings));
                            settings = (DataGenProjectSettings)xmlSerializer.Deserialize(reader);
                        }

                        // Each column resolves its generator from the loaded plugins. A column
                        // whose Generator is still null afterwards counts as unresolved in the
                        // next step.
                        foreach (ColumnSetting cs in settings.ColumnSettings)
                        {
                            cs.UpdateGenerator(this.pluginManager);
                        }

                        // プロジェクトファイル内でプラグインクラス名が見つからなかった場合はエラーメッセージを表示し、線戻り処理を終了する。
                        List<string> notfounds = settings.ColumnSettings.Where(cs => cs.Generator == null).Select(cs => cs.GeneratorClassName).Distinct().ToList();
                        // Names are de-duplicated, so three columns using one missing class list
                        // it once. Lines are joined with no trailing newline, and the current
                        // project stays untouched.
                        if (0 < notfounds.Count)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(AppResource.PluginNotFound);
                            for (int i = 0; i < notfounds.Count; i++)
                            {
                                sb.Append(notfounds[i]);
                                if (i < notfounds.Count - 1)
                                {
                                    sb.AppendLine();
                                }
                            }
                            MessageBox.Show(sb.ToString(), AppResource.ErrorDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Only a fully resolved project replaces the current one. Its FilePath
                        // parameters are resolved against the opened file before ProjectPath is
                        // recorded.
                        this.projectSettings = settings;
                        this.ConvertFilePathToAbsolutePath(ofd.FileName, this.projectSettings.ColumnSettings);
                        this.projectSettings.ProjectPath = ofd.FileName;

                        // Refreshes the title, count box and grid. This can mark the project
                        // modified, so the flag is cleared two lines later.
                        this.SetProjectSettings(this.projectSettings);

                        // The project now has a path, so plain Save becomes available.
                        this.tsmFile_Save.Enabled = true;
                        this.isProjectModified = false;
                    }
                }
                catch (FileNotFoundException fnex)
                {
                    // FileNotFoundException derives from IOException, so its catch must come
                    // first. Both show the system message.
                    MessageBox.Show(fnex.Message, AppResource.FileLoadErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (IOException ioex)
                {
                    MessageBox.Show(ioex.Message, AppResource.FileLoadErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (UnauthorizedAccessException uaex)
                {
                    MessageBox.Show(uaex.Message, AppResource.FileLoadErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (XmlException)
                {
                    // A file that is not XML at all fails in XmlDocument.Load, before the serializer.
                    MessageBox.Show(AppResource.FileLoadErrorMessage_InaccurateFileSpecified, AppResource.FileLoadErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (InvalidOperationException ioex)
                {
                    // XmlSerializer wraps XML errors in InvalidOperationException. Those get the
                    // same wrong-file message as malformed XML, and any other cause shows the
                    // exception text.
                    if (ioex.InnerException is XmlException)
                    {
                        MessageBox.Show(AppResource.FileLoadErrorMessage_InaccurateFileSpecified, AppResource.FileLoadErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ioex.Message, AppResource.FileLoadErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// プロジェクトを保存
        /// </summary>
        private bool? SaveProjectAs(DataGenProjectSettings data)
        {
            // Returns null when the dialog is cancelled, otherwise SaveProject's true or false.
            // This lets callers tell an abandoned save from a failed one.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.Filter = AppResource.ProjectFileDialogFilter;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return this.SaveProject(sfd.FileName, data);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// プロジェクトを保存
        /// </summary>
        private bool SaveProject(string projectFilePath, DataGenProjectSettings data)
        {
            try
            {
                // The count box is copied into the settings first, so the file holds the value
                // shown on screen.
                this.projectSettings.GenerateCount = (int)this.nudGenerateCount.Value;
                // FileMode.Create truncates an existing file. If opening fails, none of the state
                // updates below run.
                using (FileStream fs = new FileStream(projectFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    // FilePath parameters are rewritten in place to paths relative to the new
                    // project file before serialization. Column editing and generation convert
                    // them back with ConvertFilePathToAbsolutePath.
                    this.ConvertFilePathToRelativePath(projectFilePath, this.projectSettings.ColumnSettings);
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(DataGenProjectSettings));
                    xmlSerializer.Serialize(fs, data);
                    // The path, title, Save item and dirty flag change only after Serialize has
                    // returned.
                    this.projectSettings.ProjectPath = projectFilePath;
                    this.SetTitle(this.projectSettings);
                    this.tsmFile_Save.Enabled = true;
                    this.isProjectModified = false;
                    return true;
                }
            }
            catch (IOException ioex)
            {
                MessageBox.Show(ioex.Message, AppResource.FileSaveErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (UnauthorizedAccessException uaex)
            {
                MessageBox.Show(uaex.Message, AppResource.FileSaveErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// アプリケーションのタイトル設定
        /// </summary>
        private void SetTitle(DataGenProjectSettings settings)
        {
            // Example: with ProjectPath C:\proj\p.xml the title is that path, a dash and the
            // application name. With no path it is the application name alone.
            this.Text = string.IsNullOrEmpty(settings.ProjectPath) ? AppResource.ApplicationName : settings.ProjectPath + " - " + AppResource.ApplicationName;
        }

        /// <summary>
        /// アプリケーション内に展開
        /// </summary>
        private void SetProjectSettings(DataGenProjectSettings settings)
        {
            this.SetTitle(settings);
            this.toolStripStatusLabel1.Text = string.Empty;

            // NumericUpDown throws ArgumentOutOfRangeException if GenerateCount lies outside the
            // control's Minimum and Maximum.
            this.nudGenerateCount.Value = settings.GenerateCount;

            // A null DataSet leaves only the column headers, with no rows.
            this.ShowPreview(null);
        }

        /// <summary>
        /// データグリッドビュー用のサイズ算出
        /// </summary>
        /// <param name="columnCount">列数</param>
        /// <returns>指定した列数を均等に表示するサイズ</returns>
        private float GetDataGridViewFillWeight(int columnCount)
        {
            // DataGridView rejects a total FillWeight above 65535, so the default of 100 per
            // column overflows past 655 columns. Example: 1000 columns get floor(65535/1000) = 65
            // each, while 600 columns keep 100 each (60000 total). The double cast keeps the
            // product from overflowing int.
            if ((double)columnCount * 100 > ushort.MaxValue)
            {
                return (float)Math.Floor((float)ushort.MaxValue / columnCount);
            }
            else
            {
                return 100f;
            }
        }

        #region 出力処理

        private void GenerateData(string fileName)
        {
            // Every control that could change the project is disabled while the worker runs, and
            // only Cancel stays enabled. The "  0%" text matches the three-character padded format
            // NotifyGenerateProgress sends.
            this.btnCancel.Enabled = true;
            this.toolStripProgressBar1.Visible = true;
            this.toolStripProgressBar1.Value = 0;
            this.toolStripStatusLabel1.Text = "  0%";

            this.dgvGeneratedData.Enabled = false;
            this.nudGenerateCount.Enabled = false;
            this.btnGenerate.Enabled = false;
            this.menuStrip1.Enabled = false;

            // Each run gets a new worker. RunWorkerCompleted detaches these handlers again.
            this.dataGenerateWorker = new BackgroundWorker();
            this.dataGenerateWorker.WorkerReportsProgress = true;
            this.dataGenerateWorker.WorkerSupportsCancellation = true;
            this.dataGenerateWorker.DoWork += new DoWorkEventHandler(this.dataGenerateWorker_DoWork);
            this.dataGenerateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.dataGenerateWorker_RunWorkerCompleted);
            this.dataGenerateWorker.ProgressChanged += new ProgressChangedEventHandler(this.dataGenerateWorker_ProgressChanged);
            // The output path reaches DoWork through DoWorkEventArgs.Argument.
            this.dataGenerateWorker.RunWorkerAsync(fileName);
        }

        private void dataGenerateWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Repeated percentages are skipped. UserState carries the padded text, and Update
            // repaints the status strip at once.
            if (this.toolStripProgressBar1.Value != e.ProgressPercentage)
            {
                this.toolStripProgressBar1.Value = e.ProgressPercentage;
                this.toolStripStatusLabel1.Text = e.UserState.ToString();
                statusStrip1.Update();
            }
        }

        private void dataGenerateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btnCancel.Enabled = false;
            this.toolStripProgressBar1.Visible = false;

            this.dgvGeneratedData.Enabled = true;
            this.nudGenerateCount.Enabled = true;
            this.btnGenerate.Enabled = true;
            this.menuStrip1.Enabled = true;

            // Success is checked first. DoWork sets Cancel when OutputData2Csv returned null after
            // a cancellation request, and an exception thrown in DoWork arrives here as e.Error.
            if (e.Error == null && !e.Cancelled)
            {
                this.toolStripStatusLabel1.Text = AppResource.GenerateCompletedMessage;

                MessageBox.Show(this, AppResource.GenerateCompletedMessage);
            }
            else if (e.Cancelled)
            {
                this.toolStripStatusLabel1.Text = AppResource.GenerateCancelledMessage;
                MessageBox.Show(this, AppResource.GenerateCancelledMessage);
            }
            else
            {
                this.toolStripStatusLabel1.Text = AppResource.GenerateFailedMessage;
                // The failure message shows the exception's Source and Message, each under its own
                // resource heading.
                StringBuilder message = new StringBuilder();
                message.Append(AppResource.GenerateFailedMessage);
                message.AppendLine();
                message.Append(AppResource.ErrorSource);
                message.AppendLine();
                message.Append(e.Error.Source);
                message.AppendLine();
                message.Append(AppResource.ErrorContent);
                message.AppendLine();
                message.Append(e.Error.Message);
                MessageBox.Show(this, message.ToString(), AppResource.ErrorDialogTitle);
            }

            // Detaching the handlers and nulling the field makes Cancel a no-op afterwards. The
            // next run starts with a fresh worker.
            this.dataGenerateWorker.DoWork -= new DoWorkEventHandler(this.dataGenerateWorker_DoWork);
            this.dataGenerateWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.dataGenerateWorker_RunWorkerCompleted);
            this.dataGenerateWorker.ProgressChanged -= new ProgressChangedEventHandler(this.dataGenerateWorker_ProgressChanged);
            this.dataGenerateWorker = null;
        }

        private void dataGenerateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. Reset is called on every column's generator before any
            // row is produced.
            foreach (var x in this.projectSettings.ColumnSettings)
            {
                x.Generator.Reset();
            }
            // A null result is how OutputData2Csv signals that it stopped on a cancellation
            // request.
            DataSet ds = this.OutputData2Csv(e.Argument.ToString(), this.projectSettings);
            if (ds == null)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                // The grid may only be touched on the UI thread. Invoke waits until ShowPreview
                // has finished there, before RunWorkerCompleted is raised.
                this.Invoke(new ShowPreviewDelegate(this.ShowPreview), ds);
            }
        }

        /// <summary>
        /// Last percentage sent. It starts at -1 so that the first call reports even 0%.
        /// </summary>
        private int beforePersentage = -1;
        private void NotifyGenerateProgress(int current, int generateCount)
        {
            // Example: row index 249 of 1000 gives 249 / 1000 * 100 = 24.9, truncated to 24 and
            // sent with the text " 24%".
            int ratio = (int)((float)current / this.projectSettings.GenerateCount * 100d);
            if (this.beforePersentage != ratio)
            {
                this.dataGenerateWorker.ReportProgress(ratio, ratio.ToString().PadLeft(3) + "%");
                this.beforePersentage = ratio;
            }
        }

        /// <summary>
        /// データセットをXML形式で出力する
        /// </summary>
        /// <param name="filepath">出力パス</param>
        /// <param name="ds">データセット</param>
        private static void OutputData2Xml(string filepath, DataSet ds)
        {
            // Writes the DataSet as UTF-8 XML and replaces any existing file. IO and permission
            // errors are shown in a message box instead of being thrown.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DataSet));
            FileStream fs = null;
            try
            {
                fs = new FileStream(filepath, FileMode.Create);
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    xmlSerializer.Serialize(sw, ds);
                }
            }
            catch (IOException ioex)
            {
                MessageBox.Show(ioex.Message, AppResource.FileSaveErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException uaex)
            {
                MessageBox.Show(uaex.Message, AppResource.FileSaveErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally also closes the stream when the writer could not be created. Closing
                // an already-closed FileStream does no harm.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// CSV形式で出力する
        /// </summary>
        /// <param name="filepath">出力パス</param>
        /// <param name="projectSettings">プロジェクト情報</param>
        /// <returns>プレビュー表示用のデータセット</returns>
        private DataSet OutputData2Csv(string filepath, DataGenProjectSettings projectSettings)
        {
            // Stored relative paths are resolved against the project file, or against the startup
            // folder when the project has no path, before any generator runs.
            this.ConvertFilePathToAbsolutePath(projectSettings.ProjectPath, projectSettings.ColumnSettings);

            int previewCounter = 0;

            DataSet returnDataSet = new DataSet();
            // The preview table gets one column per ColumnSetting. Its type is GenerateDataType
            // when the generator provides one, otherwise the DataTable default of string.
            DataTable returnDataTable = new DataTable();

            #region プロジェクトファイル内のプラグイン設定を反映する
            foreach (var x in projectSettings.ColumnSettings)
            {
                if (x.Generator != null && x.Generator.PluginUI != null)
                {
                    // Pushes the settings currently held by each plugin UI into its generator
                    // before generation.
                    x.Generator.SetPluginSettings(x.Generator.PluginUI.GetPluginSettings());
                }
                if (x.Generator != null && x.Generator.GenerateDataType != null)
                {
                    returnDataTable.Columns.Add(x.ColumnName, x.Generator.GenerateDataType);
                }
                else
                {
                    returnDataTable.Columns.Add(x.ColumnName);
                }
            }
            #endregion

            // append is false, so an existing file is overwritten. The text is written in the
            // project's OutputEncoding.
            using (StreamWriter sw = new StreamWriter(filepath, false, this.projectSettings.OutputEncoding))
            {
                StringBuilder line = new StringBuilder();

                if (projectSettings.OutputFieldNamesOnFirstRow)
                {
                    // 1 行目が列名ならば、プロジェクトに設定されているカラム名を書く
                    for (int j = 0; j < projectSettings.ColumnSettings.Count; j++)
                    {
                        string value = projectSettings.ColumnSettings[j].ColumnName;
                        // Header names follow the same quoting rule as data values, with embedded
                        // quotes doubled. For example a"b becomes "a""b".
                        if (this.NeedEnclosingStringInDoubleQuote(value))
                        {
                            line.Append("\"");
                            if (value != null)
                            {
                                line.Append(value.Replace("\"", "\"\""));
                            }
                            line.Append("\"");
                        }
                        else
                        {
                            line.Append(value);
                        }
                        if (j < projectSettings.ColumnSettings.Count - 1)
                        {
                            line.Append(projectSettings.SeparatorCharacter);
                        }
                    }
                    line.Append(projectSettings.NewlineCharacter);
                    sw.Write(line.ToString());
                    line.Clear();
                }

                // データの生成
                for (int i = 0; i < projectSettings.GenerateCount; i++)
                {
                    // Checked before each row. Rows already written stay in the file when
                    // generation stops.
                    if (this.dataGenerateWorker.CancellationPending)
                    {
                        return null;
                    }

                    // New map for each row, keyed by ColumnName. It is filled in two passes so
                    // that reference columns can read values produced earlier in the same row.
                    Dictionary<string, GeneratorData> column2Data = new Dictionary<string, GeneratorData>();

                    // 基本列の作成
                    for (int j = 0; j < projectSettings.ColumnSettings.Count; j++)
                    {
                        // The first pass runs only Normal generators, so every plain value a
                        // reference column might need exists before the second pass.
                        if (projectSettings.ColumnSettings[j].Generator.GenerationType == DataGenerationType.Normal)
                        {
                            column2Data[projectSettings.ColumnSettings[j].ColumnName] = projectSettings.ColumnSettings[j].Generator.Execute();
                        }
                    }

                    // 参照列の作成
                    for (int j = 0; j < projectSettings.ColumnSettings.Count; j++)
                    {
                        if (projectSettings.ColumnSettings[j].Generator.GenerationType == DataGenerationType.Reference)
                        {
                            // The target column name is read from the DataGen:ReferenceColumnName
                            // setting. The target's GeneratorData is passed back in under
                            // DataGen:ReferencedData before Execute.
                            Dictionary<string, object> parametetrs = projectSettings.ColumnSettings[j].Generator.PluginUI.GetPluginSettings();
                            if (parametetrs.ContainsKey("DataGen:ReferenceColumnName") && parametetrs["DataGen:ReferenceColumnName"] != null)
                            {
                                string referenceColumnName = parametetrs["DataGen:ReferenceColumnName"].ToString();
                                // At this point the map holds Normal columns plus any reference
                                // columns handled earlier in this loop. A reference to a reference
                                // column listed later is therefore not found.
                                if (column2Data.ContainsKey(referenceColumnName))
                                {
                                    GeneratorData referenceData = column2Data[referenceColumnName];
                                    parametetrs["DataGen:ReferencedData"] = referenceData;
                                    projectSettings.ColumnSettings[j].Generator.SetPluginSettings(parametetrs);
                                    column2Data[projectSettings.ColumnSettings[j].ColumnName] = projectSettings.ColumnSettings[j].Generator.Execute();
                                }
                                else
                                {
                                    // A missing target still gets a ReferenceColumnNotFoundData
                                    // placeholder, so the column has a value.
                                    column2Data[projectSettings.ColumnSettings[j].ColumnName] = new ReferenceColumnNotFoundData();
                                }
                            }
                            else
                            {
                                // So does a column that names no column at all, keeping every
                                // column of the row in column2Data.
                                column2Data[projectSettings.ColumnSettings[j].ColumnName] = new ReferenceColumnNotFoundData();
                            }
                        }
                    }

                    // Values are looked up by name in ColumnSettings order, not in dictionary
                    // order, so fields follow the column order of the header.
                    for (int j = 0; j < column2Data.Count; j++)
                    {
                        var v = column2Data[projectSettings.ColumnSettings[j].ColumnName].Value;
                        if (this.NeedEnclosingStringInDoubleQuote(v))
                        {
                            line.Append("\"");
                            if (v != null)
                            {
                                line.Append(v.ToString().Replace("\"", "\"\""));
                            }
                            line.Append("\"");
                        }
                        else
                        {
                            // Unquoted values are appended through their string form. A null value
                            // appends nothing and leaves an empty field.
                            line.Append(v);
                        }
                        if (j < column2Data.Count - 1)
                        {
                            line.Append(projectSettings.SeparatorCharacter);
                        }
                    }

                    line.Append(projectSettings.NewlineCharacter);

                    sw.Write(line.ToString());
                    line.Clear();

                    // Only the first MaxPreviewRowCount (100) rows go into the preview table,
                    // while every row is written to the file.
                    if (previewCounter < MaxPreviewRowCount)
                    {
                        DataRow row = returnDataTable.NewRow();
                        for (int j = 0; j < column2Data.Count; j++)
                        {
                            row[projectSettings.ColumnSettings[j].ColumnName] = column2Data[projectSettings.ColumnSettings[j].ColumnName].Value;
                        }
                        returnDataTable.Rows.Add(row);
                        previewCounter++;
                    }

                    // 現在の生成数と用意した生成数を渡して進捗を通知する
                    this.NotifyGenerateProgress(i, projectSettings.GenerateCount);
                }

                // The table joins the DataSet only after the loop, so a cancelled run never
                // returns partial preview data.
                returnDataSet.Tables.Add(returnDataTable);

                return returnDataSet;
            }
        }

        /// <summary>
        /// ダブルクォーテーションで囲わなければならない場合はtrueを返却する
        /// </summary>
        private bool NeedEnclosingStringInDoubleQuote(object value)
        {
            // EnclosingStringInDoubleQuote acts as a three-way switch: true quotes every field,
            // false quotes none, and null quotes only where needed.
            string strValue = value == null ? null : value.ToString();
            if (projectSettings.EnclosingStringInDoubleQuote.HasValue)
            {
                if (projectSettings.EnclosingStringInDoubleQuote.Value)
                {
                    return true;
                }
            }
            // In automatic mode a value is quoted if it contains the separator, starts or ends
            // with a space or tab, or contains a double quote, CR or LF. With separator ",": "a,b"
            // and " x" are quoted, "ab" is not, and null never is.
            if (!projectSettings.EnclosingStringInDoubleQuote.HasValue && strValue != null && strValue.Contains(projectSettings.SeparatorCharacter))
            {
                return true;
            }
            if (!projectSettings.EnclosingStringInDoubleQuote.HasValue && strValue != null && (strValue.StartsWith(" ") || strValue.StartsWith("\t")))
            {
                return true;
            }
            if (!projectSettings.EnclosingStringInDoubleQuote.HasValue && strValue != null && (strValue.EndsWith(" ") || strValue.EndsWith("\t")))
            {
                return true;
            }
            if (!projectSettings.EnclosingStringInDoubleQuote.HasValue && strValue != null && (strValue.Contains("\"") || strValue.Contains("\r") || strValue.Contains("\n")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// プレビュー表示
        /// </summary>
        private void ShowPreview(DataSet previewData)
        {
            this.dgvGeneratedData.Columns.Clear();
            this.dgvGeneratedData.DataSource = null;
            float fillWeight = this.GetDataGridViewFillWeight(this.projectSettings.ColumnSettings.Count);
            foreach (ColumnSetting x in this.projectSettings.ColumnSettings)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = x.ColumnName;
                col.HeaderText = x.ColumnName;
                // Each column gets the same weight, capped by GetDataGridViewFillWeight so the sum
                // stays within the grid's limit.
                col.FillWeight = fillWeight;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Visible = false;
                int number = this.dgvGeneratedData.Columns.Add(col);
                // DataPropertyName binds each grid column to the DataTable column of the same name
                // that OutputData2Csv creates.
                this.dgvGeneratedData.Columns[number].DataPropertyName = x.ColumnName;
            }

            if (previewData != null)
            {
                this.dgvGeneratedData.DataSource = previewData;
                // DataMember selects the single table that OutputData2Csv adds.
                this.dgvGeneratedData.DataMember = previewData.Tables[0].TableName;
            }

            // Every column is made visible only after binding is complete.
            foreach (DataGridViewColumn x in this.dgvGeneratedData.Columns)
            {
                x.Visible = true;
            }
        }

        #endregion

        /// <summary>
        /// 最終生成物設定ファイルに変更点がある場合は保存確認ダイアログを表示させます。
        /// </summary>
        /// <returns>保存に成功した場合はtrueを返却します。保存に失敗またはダイアログキャンセル時はfalseを返却</returns>
        private bool SaveModifiedProject()
        {
            // Uses the same dialog and save logic as the closing handler but returns a bool. Yes
            // returns true only when the save succeeds, No returns true without saving, and
            // Cancel, a failed or abandoned save, or any other result returns false.
            DialogResult dr = MessageBox.Show(AppResource.ProjectChangedConfirmDialogMessage, AppResource.ProjectChangedConfirmDialogTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            switch (dr)
            {
                case DialogResult.Yes:
                    if (this.projectSettings != null && !string.IsNullOrEmpty(this.projectSettings.ProjectPath))
                    {
                        if (this.SaveProject(this.projectSettings.ProjectPath, this.projectSettings))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        bool? result = this.SaveProjectAs(this.projectSettings);
                        if (result.HasValue && result.Value == true)
                        {
                            return true;
                        }
                    }
                    break;
                case DialogResult.No:
                    return true;
                case DialogResult.Cancel:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// プロジェクトからのディレクトリからの相対パスを計算して格納する
        /// </summary>
        private void ConvertFilePathToRelativePath(string projectPath, List<ColumnSetting> columnSettings)
        {
            // Only parameter values of type FilePath are changed, and they are changed in place.
            // Columns without parameters are skipped.
            foreach (var cs in columnSettings)
            {
                if (cs.GeneratorParameters == null)
                {
                    continue;
                }
                foreach (KeyValuePair<string, object> kv in cs.GeneratorParameters)
                {
                    FilePath fp = kv.Value as FilePath;
                    if (fp != null)
                    {
                        fp.Path = this.ConvertToRelativePath(fp.Path, projectPath);
                        // After each path change the parameters are pushed into the plugin UI and
                        // read back into the generator, so both hold the converted path.
                        if (cs.Generator != null && cs.Generator.PluginUI != null)
                        {
                            cs.Generator.PluginUI.SetPluginSettings(cs.GeneratorParameters);
                            cs.Generator.SetPluginSettings(cs.Generator.PluginUI.GetPluginSettings());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// プロジェクトからの相対パスから絶対パスを計算して格納する
        /// </summary>
        private void ConvertFilePathToAbsolutePath(string projectPath, List<ColumnSetting> columnSettings)
        {
            // Mirror of ConvertFilePathToRelativePath. Each FilePath is made absolute in place and
            // then synchronised to the plugin UI and generator.
            foreach (var cs in columnSettings)
            {
                if (cs.GeneratorParameters == null)
                {
                    continue;
                }
                foreach (KeyValuePair<string, object> kv in cs.GeneratorParameters)
                {
                    FilePath fp = kv.Value as FilePath;
                    if (fp != null)
                    {
                        fp.Path = this.ConvertToAbsolutePath(fp.Path, projectPath);
                        if (cs.Generator != null && cs.Generator.PluginUI != null)
                        {
                            cs.Generator.PluginUI.SetPluginSettings(cs.GeneratorParameters);
                            cs.Generator.SetPluginSettings(cs.Generator.PluginUI.GetPluginSettings());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 絶対パスを相対パスに変換して返す。
        /// ただし、相対パスは、URIで指定可能な物でなければならないため注意。
        /// </summary>
        /// <param name="path">対象パス（絶対パスを推奨）</param>
        /// <param name="basePath">基準パス（絶対パスを推奨）</param>
        /// <returns></returns>
        private string ConvertToRelativePath(string path, string basePath)
        {
            // フルパス以外は例外が発生する。
            // 特にinputPathが"test.jpg"のような場合は起こり得るため注意。
            string basePath2 = basePath.Replace("%", "%25");
            // Literal percent signs are escaped first, so a % inside a file name survives the URI
            // unescaping below.
            string path2 = path.Replace("%", "%25");

            Uri baseUri = new Uri(basePath2, UriKind.Absolute);
            Uri fileUri = new Uri(path2, UriKind.RelativeOrAbsolute);

            // 相対パスを指定した場合、Uri.IsWellFormedUriString( url, UriKind.Absolute ) 
            // のように判定を行うと Argument Exceptionが発生するため、一旦、全て絶対パスにしてチェック
            if (!fileUri.IsAbsoluteUri)
            {
                // A path that is already relative is returned unchanged.
                return path;
            }

            // MakeRelativeUri works from the folder of the project file. Example: base
            // C:\proj\p.xml and path C:\proj\data\a.csv give data/a.csv, which is returned as
            // data\a.csv.
            string relativeTargetPath = baseUri.MakeRelativeUri(fileUri).ToString();
            // Unescaping turns %20 and the other escapes back into characters, including the
            // percent signs escaped above.
            relativeTargetPath = Uri.UnescapeDataString(relativeTargetPath);
            relativeTargetPath = relativeTargetPath.Replace("%25", "%");

            // / ← \に変換しておく
            relativeTargetPath = relativeTargetPath.Replace('/', '\\');

            // ".."から始まる場合は相対パス変換失敗のため、パス変換は行わない
            if (relativeTargetPath.StartsWith(".."))
            {
                // Example: C:\other\a.csv against C:\proj\p.xml gives ..\other\a.csv, so the
                // absolute path is kept.
                return path;
            }
            else
            {
                return relativeTargetPath;
            }
        }

        /// <summary>
        /// 相対パスを絶対パスに変換して返す。
        /// 引数pathがnullまたは空文字列の場合は、ArgumentExceptionが発生する。
        /// </summary>
        /// <param name="path">対象パス（相対パス）</param>
        /// <param name="basePath">基準パス（絶対パス）</param>
        /// <returns></returns>
        private string ConvertToAbsolutePath(string path, string basePath)
        {
            // With no project path, relative paths are resolved against the application's startup
            // folder instead.
            if (string.IsNullOrWhiteSpace(basePath))
            {
                basePath = Application.StartupPath;
            }
            // The relative part is resolved by URI rules against the base, and an absolute path
            // comes back in its own local form. LocalPath turns the file URI back into a Windows
            // path.
            Uri slnUri = new Uri(new Uri(basePath), path);
            return slnUri.LocalPath;
        }
        #endregion
    }
}
