/*
 * Main window of the program. It loads model files into the native render engine through
 * RenderEngineInterop and lists each one in the project tree, with a FileNode that holds the
 * engine handle. The user can move and rotate the selected object through a RotationForm that is
 * reused between objects. Each change the dialog reports is pushed onto Undo as a
 * FullTransformOperation, with at most MaxClips records kept, and StepHistory moves records
 * between Undo and Redo by swapping the engine's current values for the stored ones. A preview
 * pane shows one image at a time, with wheel zoom and an info dialog that shows a thumbnail. The
 * engine is started on the display panel in the Load handler and closed in the finalizer.
 */
using System;

    public sealed partial class MainForm : System.Windows.Forms.Form {
    private Boolean m_FV3dPara;
    private Int32 m_FV3dK;
    private Int32 m_FV3dIter;
    private Boolean nullDataGrid;
    private Int32 RowsNum;
    private Single m_aspectRatio;
    /// <summary>
    /// Zoom factor of the preview picture. It is reset to 1 when an image is opened, and the wheel
    /// changes it within MinScale..MaxScale.
    /// </summary>
    private Single m_zoom;
    private Single m_panX;
    private Single m_panY;
    private Single m_maxX;
    private Single m_maxY;
    private Single m_minX;
    private Single m_minY;
    private Single m_dataMaxZ;
    private Single m_dataMinZ;
    private Single m_minZ;
    private Single m_maxZ;
    private Single m_midZ;
    private Int32 m_angle1;
    private Int32 m_angle2;
    private Boolean m_isResized;
    private Boolean m_isClosed;
    private System.Collections.Generic.List<System.Object> m_lstPointsGrid;
    private System.Collections.Generic.List<System.Object> m_lstPointsOrig;
    private System.Collections.Generic.List<System.Object> m_lstPointsLocal;
    private System.Collections.Generic.List<MeshData> m_lstBSpline;
    private System.Collections.Generic.List<System.Windows.Forms.Control> m_lstContByOrder;
    private Int32 m_xMaxPictureBox;
    private Int32 m_yMaxPictureBox;
    private Int32 m_xMinPictureBox;
    private Int32 m_yMinPictureBox;
    private Int32 m_ColorsNum;
    private Single m_UtilityWeight;
    private IntPtr m_hDC;
    private IntPtr m_hRC;
    /// <summary>
    /// FileNode of the tree node selected last. It is null before any selection, and also when the
    /// selected node's Tag is not a FileNode. tsbRotate_Click checks for null before it uses this.
    /// </summary>
    private FileNode m_curFileNode;
    /// <summary>
    /// Tree node selected last. It is set together with m_curFileNode in trvProject_AfterSelect.
    /// </summary>
    private System.Windows.Forms.TreeNode m_curSelectedTreeNode;
    private System.Resources.ResourceManager m_resourceManager;
    private Int32 m_nPartitions;
    private Int32 m_CountOfClusteringIter;
    private System.Drawing.Graphics graphPB;
    private Single m_minStep;
    private Single m_maxStep;
    private Single m_xCoRelation = 1f;
    private Single m_yCoRelation = 1f;
    private Single m_zCoRelation = 1f;
    /// <summary>
    /// Folder of the previewed image, taken from filePath in OpenPreview. It is shown in the info
    /// dialog.
    /// </summary>
    private System.String dirName;
    /// <summary>
    /// Full path of the previewed image. Closing the preview leaves it unchanged, but the
    /// double-click handler only reads it while Oimage is set.
    /// </summary>
    private System.String filePath;
    private FileNode m_openedFileNode;
    private System.Windows.Forms.ListView.SelectedListViewItemCollection openListViewItems;
    /// <summary>
    /// Image shown in the preview, owned by this form. It is disposed and set to null whenever the
    /// preview is closed, and also before a new image is opened.
    /// </summary>
    private System.Drawing.Image Oimage;
    private Int32 tmpOimageW;
    private System.IntPtr HglOImage;
    private FileNode m_rootNode;
    private FileNode m_imageNode;
    private FileNode m_gridDataNode;
    private FileNode m_bsplineNode;
    private FileNode m_clusterNode;
    private FileNode m_modelNode;
    private FileNode m_outputNode;
    private FileNode m_colorNode;
    private FileNode m_partitionNode;
    private FileNode m_utilityNode;
    private FileNode m_weightNode;
    private FileNode m_evaluationNode;
    private FileNode m_feedbackNode;
    private FileNode m_unionNode;
    private FileNode m_pseudoColorNode;
    private FileNode m_referenceNode;
    private Single m_viewMinX;
    private Single m_viewMaxX;
    private Single m_viewMinY;
    private Single m_viewMaxY;
    private Single m_viewMinZ;
    private Single m_viewMaxZ;
    private FileNode m_originNode;
    private Vector3 m_originPoint;
    private FileNode m_axisNode;
    /// <summary>
    /// Records for undo, oldest first. The last record is the one StepHistory takes next, and
    /// RotationDialog_TransformChanged drops records from the front so that no more than MaxClips
    /// are kept.
    /// </summary>
    public System.Collections.Generic.LinkedList<ProjectItem> Undo;
    /// <summary>
    /// Records for redo, filled by undo steps. Any new change from the dialog empties this list.
    /// </summary>
    public System.Collections.Generic.LinkedList<ProjectItem> Redo;
    /// <summary>
    /// Copy of Undo.Count, refreshed after each record is added and after each undo or redo step.
    /// </summary>
    public Int32 ClipCount;
    /// <summary>
    /// Largest number of records Undo keeps when a change is recorded. The constructor sets it to
    /// 20.
    /// </summary>
    public Int32 MaxClips;
    /// <summary>
    /// Record created most recently by RotationDialog_TransformChanged. The same object also sits
    /// at the end of Undo.
    /// </summary>
    private FullTransformOperation m_fullTransform;
    private ExtendedTransformOperation m_extendedTransform;
    /// <summary>
    /// RotationDialog is set to null in the constructor; readers must handle null.
    /// </summary>
    public RotationForm RotationDialog;
    public Boolean ShowGrid;
    public Single Scale;
    /// <summary>
    /// Upper limit for the preview zoom in pnlPreview_MouseWheel.
    /// </summary>
    public Single MaxScale;
    /// <summary>
    /// Lower limit for the preview zoom in pnlPreview_MouseWheel.
    /// </summary>
    public Single MinScale;
    public Single Rotation;
    private Int32 m_selectedIndex;
    private MeshData m_curMesh;
    private Boolean m_isModified;
    private Int32 m_selectedCount;
    private FileNode m_selectedNode;
    private FileNode m_hoverNode;
    private Boolean m_isDragging;
    private System.Collections.Generic.List<FileNode> m_selectedNodes;
    private FileNode m_dragNode;
    private Single m_zoomFactor;
    private Single m_rotateStep;
    /// <summary>
    /// Busy panel placed over the display panel. It is created on the first evaluation and reused
    /// after that.
    /// </summary>
    private WaitPanel m_waitPanel;
    /// <summary>
    /// Group editor for the current evaluation. A new one is made each time and disposed once its
    /// modal dialog closes.
    /// </summary>
    private GroupEditorForm m_groupEditor;
    /// <summary>
    /// Evaluation groups handed to every new group editor. The list object itself lives as long as
    /// the form, so whatever the editor does with it is there the next time.
    /// </summary>
    private System.Collections.Generic.List<EntryGroup> m_entryGroups;
    private System.Collections.Generic.List<FileNode> m_recentFiles;
    private Int32 m_recentIndex;
    /// <summary>
    /// Progress window shown while files load. It is created on the first open, then hidden and
    /// shown again for later opens.
    /// </summary>
    private HeaderForm m_headerForm;
    /// <summary>
    /// Ruler created in MainForm_Load and docked at the top of the display panel's parent.
    /// </summary>
    private RulerControl m_ruler;
    private FileNode m_lastNode;
    /// <summary>
    /// Abort delegate passed to GetThumbnailImage. The constructor binds it to ThumbnailAbort.
    /// </summary>
    public System.Drawing.Image.GetThumbnailImageAbort ThumbnailCallback;
    private Int32 m_lastMouseX;
    private Int32 m_lastMouseY;
    /// <summary>
    /// Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.MenuStrip ms1;
    private System.Windows.Forms.ToolStripMenuItem tsmiFile;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
    private System.Windows.Forms.ToolStripSeparator sep1;
    private System.Windows.Forms.ToolStripMenuItem tsmiExit;
    private System.Windows.Forms.ToolStripMenuItem tsmiView;
    private System.Windows.Forms.ToolStripMenuItem tsmiZIn;
    private System.Windows.Forms.ToolStripMenuItem tsmiZOut;
    private System.Windows.Forms.ToolStripSeparator sep2;
    private System.Windows.Forms.ToolStripMenuItem tsmiZOriginal;
    private System.Windows.Forms.ToolStripMenuItem tsmiZToFit;
    private System.Windows.Forms.ToolStripSeparator sep3;
    private System.Windows.Forms.ToolStripMenuItem tsmiZPreviousView;
    private System.Windows.Forms.ToolStripMenuItem tsmiZNextView;
    private System.Windows.Forms.ToolStripMenuItem tsmiInvertColor;
    private System.Windows.Forms.ToolStripMenuItem tsmiTransEnha;
    private System.Windows.Forms.ToolStripMenuItem tsmiUtilType;
    private System.Windows.Forms.ToolStripMenuItem tsmiNormal;
    private System.Windows.Forms.ToolStripMenuItem tsmiConservative;
    private System.Windows.Forms.ToolStripMenuItem tsmiOriAxis;
    private System.Windows.Forms.ToolStripMenuItem tsmiUtilFunc;
    private System.Windows.Forms.ToolStripMenuItem tsmi3DAppear;
    private System.Windows.Forms.ToolStripMenuItem tsmiOriPoint;
    private System.Windows.Forms.ToolStripSeparator sep4;
    private System.Windows.Forms.StatusStrip ssMain;
    private System.Windows.Forms.ToolStripStatusLabel tsslHint;
    private System.Windows.Forms.ToolStripProgressBar tspbStatus;
    private System.Windows.Forms.ToolStripStatusLabel tsslBSplineInfo;
    private System.Windows.Forms.ToolStripStatusLabel tsslGridDataInfo;
    private System.Windows.Forms.ToolStripStatusLabel tsslClusterInfo;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ToolStripContainer toolStripContainer1;
    private System.Windows.Forms.ToolStrip tls1;
    private System.Windows.Forms.ToolStripButton tsbOpen;
    private System.Windows.Forms.ToolStripButton tsbSave;
    private System.Windows.Forms.ToolStripSeparator sep5;
    private System.Windows.Forms.ToolStripButton tsbInvColor;
    private System.Windows.Forms.ToolStripSeparator sep6;
    private System.Windows.Forms.ToolStripButton tsbUnion;
    private System.Windows.Forms.ToolStripSeparator sep7;
    private System.Windows.Forms.ToolStripButton tsbBSpline;
    private System.Windows.Forms.ToolStripButton tsbClusters;
    private System.Windows.Forms.ToolStripButton tsbModel;
    private System.Windows.Forms.ToolStripButton tsbOutputs;
    private System.Windows.Forms.ToolStripSeparator sep8;
    private System.Windows.Forms.Panel pnlMainDisp;
    private System.Windows.Forms.ToolStrip tls2;
    private System.Windows.Forms.ToolStripSeparator sep9;
    private System.Windows.Forms.ToolStripButton tsbZIn;
    private System.Windows.Forms.ToolStripSeparator sep10;
    private System.Windows.Forms.ToolStripButton tsbZOut;
    private System.Windows.Forms.ToolStripButton tsbZOriginal;
    private System.Windows.Forms.ToolStripButton tsbZToFit;
    private System.Windows.Forms.ToolStripButton tsbZPrevView;
    private System.Windows.Forms.ToolStripButton tsbNextView;
    private System.Windows.Forms.ToolStripSeparator sep11;
    private System.Windows.Forms.ToolStripButton tsbExit;
    private System.Windows.Forms.ToolStripButton tsbReference;
    private System.Windows.Forms.ToolStripSeparator sep12;
    private System.Windows.Forms.ToolStripButton tsbEvaluate;
    private System.Windows.Forms.ToolStripComboBox tscbDimension;
    private System.Windows.Forms.ToolStrip tls3;
    private System.Windows.Forms.ToolStripButton tsbUtilType;
    private System.Windows.Forms.ToolStripButton tsbZPara;
    private System.Windows.Forms.ToolStripSeparator sep13;
    private System.Windows.Forms.ToolStripButton tsbOriAxis;
    private System.Windows.Forms.ToolStripButton tsbOriPoint;
    private System.Windows.Forms.ToolStripButton tsbUtilFun;
    private System.Windows.Forms.ToolStripButton tsb3DAppear;
    private System.Windows.Forms.ToolStripSeparator sep14;
    private System.Windows.Forms.ToolStripButton tsbUndo;
    private System.Windows.Forms.ToolStrip tls4;
    private System.Windows.Forms.ToolStripButton tsbPullDrag;
    private System.Windows.Forms.ToolStripButton tsbFade;
    private System.Windows.Forms.ToolStripButton tsbEnhance;
    private System.Windows.Forms.TabControl tbcPropOper;
    private System.Windows.Forms.TabPage tbpGridData;
    private System.Windows.Forms.ListView lsvGridData;
    private System.Windows.Forms.Panel pnlGridData;
    private System.Windows.Forms.CheckBox chbIsManual;
    private System.Windows.Forms.ComboBox cmbGridDataFile;
    private System.Windows.Forms.Label lblGridDataFile;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.TabPage tbpBSpline;
    private System.Windows.Forms.TabPage tbpColor;
    private System.Windows.Forms.TextBox txtMaxValue;
    private System.Windows.Forms.TextBox txtMinValue;
    private System.Windows.Forms.TrackBar tbrEnlageColors;
    private System.Windows.Forms.Label lblEnlageColors;
    private System.Windows.Forms.Label lblMaxValue;
    private System.Windows.Forms.Label lblMinValue;
    private System.Windows.Forms.TextBox txtCurMinValue;
    private System.Windows.Forms.TextBox txtCurMaxValue;
    private System.Windows.Forms.Label lblCurMinValue;
    private System.Windows.Forms.Label lblCurMaxValue;
    private System.Windows.Forms.TrackBar tbrDepressColors;
    private System.Windows.Forms.Label lblDepressColors;
    private System.Windows.Forms.TrackBar tbrAlphaScale;
    private System.Windows.Forms.Label lblAlphaScale;
    private System.Windows.Forms.TabPage tbpOutputs;
    private System.Windows.Forms.ListView lswOutputs;
    private System.Windows.Forms.Panel pnlOutputs;
    private System.Windows.Forms.CheckBox chkUsePointTransparency;
    private System.Windows.Forms.TabPage tbpPartition;
    private System.Windows.Forms.GroupBox grpPartUtilitySetting;
    private System.Windows.Forms.TextBox txtWeight;
    private System.Windows.Forms.Label lblWeight;
    private System.Windows.Forms.Label lblZColor;
    private System.Windows.Forms.TrackBar tbrZColor;
    private System.Windows.Forms.Label lblZScale;
    private System.Windows.Forms.TrackBar tbrZScale;
    private System.Windows.Forms.Label lblFilter;
    private System.Windows.Forms.TextBox txtFilter;
    private System.Windows.Forms.Label lblPartition;
    private System.Windows.Forms.CheckBox chbIsDefaultPara;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.PictureBox pbxZColor;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox chbIsFlexible;
    private System.Windows.Forms.ComboBox cmbPartition;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btnFinish;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog2;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.OpenFileDialog openGridDataDialog;
    private System.Windows.Forms.OpenFileDialog openBSplineDialog;
    private System.Windows.Forms.ImageList icoTreeImages;
    private System.Windows.Forms.ContextMenuStrip cmsGridData;
    private System.Windows.Forms.ToolStripMenuItem tsmiDeleteGridData;
    private System.Windows.Forms.ToolStripMenuItem tsmiShowGridData;
    private System.Windows.Forms.ContextMenuStrip cmsBSpline;
    private System.Windows.Forms.ToolStripMenuItem tsmiDeleteBSpline;
    private System.Windows.Forms.ColorDialog fillColorDlg;
    private System.Windows.Forms.ImageList icoStepImages;
    private System.Windows.Forms.OpenFileDialog OpenOImage;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.ImageList icoLeftRightImages;
    private System.Windows.Forms.ImageList icoFrontBackImages;
    private System.Windows.Forms.ImageList icoTopBottomImages;
    private System.Windows.Forms.ColorDialog xAxisColorDlg;
    private System.Windows.Forms.ToolStripMenuItem tsmiToUnion;
    private System.Windows.Forms.ToolStripMenuItem tsmiToBSpline;
    private System.Windows.Forms.ToolStripMenuItem tsmiToClusters;
    private System.Windows.Forms.ToolStripMenuItem tsmiToRBFModel;
    private System.Windows.Forms.ToolStripMenuItem tsmiToOutputs;
    private System.Windows.Forms.Timer timer2;
    private System.Windows.Forms.ToolStripSeparator sep15;
    private System.Windows.Forms.ToolStripButton tsbRotate;
    private System.Windows.Forms.ToolStrip tls5;
    private System.Windows.Forms.ToolStripButton tsbPan;
    private System.Windows.Forms.ToolStripButton tsbSelect;
    private System.Windows.Forms.ToolStripStatusLabel tsslMoreInfo;
    private System.Windows.Forms.ToolStripButton tsbFront;
    private System.Windows.Forms.ToolStripButton tsbBack;
    private System.Windows.Forms.ToolStripButton tsbLeft;
    private System.Windows.Forms.ToolStripButton tsbRight;
    private System.Windows.Forms.ToolStripSeparator sep16;
    private System.Windows.Forms.ToolStripButton tsbTop;
    private System.Windows.Forms.ToolStripSeparator sep17;
    private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
    private System.Windows.Forms.ToolStripSeparator sep18;
    private System.Windows.Forms.ToolStripButton tsbBottom;
    private System.Windows.Forms.ToolStripStatusLabel tsslPointZValue;
    private System.Windows.Forms.ToolStrip tls6;
    private System.Windows.Forms.ToolStripButton tsbHelp;
    private System.Windows.Forms.Label lblTransparency;
    private System.Windows.Forms.TrackBar tbrTransparency;
    private System.Windows.Forms.ToolStripMenuItem tsmiMultipleImg;
    private System.Windows.Forms.ToolStripMenuItem tsmiLastImgDir;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpenOtherFiles;
    private System.Windows.Forms.TrackBar tbrLineThickness;
    private System.Windows.Forms.PictureBox pbxMainDisp;
    private System.Windows.Forms.CheckBox chkIsPerspective;
    private System.Windows.Forms.SplitContainer splitContainer2;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tbpOpen;
    private System.Windows.Forms.ListView lswOpen;
    private System.Windows.Forms.TabPage tbpPreview;
    private System.Windows.Forms.Panel pnlPreview;
    private System.Windows.Forms.PictureBox pbxPreview;
    private System.Windows.Forms.Label lblFileName;
    private System.Windows.Forms.TextBox txtFileName;
    private System.Windows.Forms.Label lblFileType;
    private System.Windows.Forms.PictureBox pbxFileType;
    private System.Windows.Forms.Label lblColorScales;
    private System.Windows.Forms.PictureBox pbxColorScales;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.PictureBox pbxZValues;
    private System.Windows.Forms.TabPage tpgPseudoColoring;
    private System.Windows.Forms.ComboBox cmbColorPalette;
    private System.Windows.Forms.Label lblColorPalette;
    private System.Windows.Forms.Label lblRadialBasisPara;
    private System.Windows.Forms.NumericUpDown upDownRadialBasisPara;
    private System.Windows.Forms.Label lblWeightResolution;
    private System.Windows.Forms.NumericUpDown upDownWeightResolution;
    private System.Windows.Forms.TabPage tbpBSplines;
    private System.Windows.Forms.CheckBox chbIsColorScaleAdverted;
    private System.Windows.Forms.CheckBox chbIsColorScaleAligned;
    private System.Windows.Forms.CheckBox chbReserveParts;
    private System.Windows.Forms.TreeView trvProject;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Button btnCancelPreview;
    private System.Windows.Forms.Button btnPreview;
    private System.Windows.Forms.ToolStripMenuItem tsmiPseudoColoring;
    private System.Windows.Forms.ToolStripMenuItem tsmiRedColorPalette;
    private System.Windows.Forms.CheckBox chbUsePointTransparency;
    private System.Windows.Forms.Label lblResLineColor;
    private System.Windows.Forms.PictureBox pbxResLineColor;
    private System.Windows.Forms.ColorDialog lineColorDlg;
    private System.Windows.Forms.ToolStripSeparator sep19;
    private System.Windows.Forms.ToolStripMenuItem tsmiInvertColorScale;
    private System.Windows.Forms.ToolStripSeparator sep20;
    private System.Windows.Forms.ToolStripButton tsbColorPalette;
    private System.Windows.Forms.ToolStripComboBox tscbColorPalette;
    private System.Windows.Forms.CheckBox chkShowGrid;
    private System.Windows.Forms.CheckBox chkShowAxis;
    private System.Windows.Forms.ToolStripButton tsbModify;
    private System.ComponentModel.BackgroundWorker bgwModifyBSpline;
    private System.Windows.Forms.ToolStripSeparator sep21;
    private System.Windows.Forms.ToolStripButton tsbRedo;
    private System.Windows.Forms.ToolStripMenuItem tsmiModifyToolBar;
    private System.Windows.Forms.Timer timer3;
    private System.Windows.Forms.ToolStripMenuItem tsmiEvaluation;
    private System.Windows.Forms.ToolStripMenuItem tsmiEvaluationRepeat;
    private System.Windows.Forms.ToolStripMenuItem tsmiEvaluateTwice;
    private System.Windows.Forms.ToolStripMenuItem tsmiEvaluateOnline;
    private System.Windows.Forms.ToolStripMenuItem tsmiBlackWhitePalette;
    private System.Windows.Forms.ToolStripMenuItem tsmiRedBluePalette;
    private System.Windows.Forms.TabPage tbpEvaluation;
    private System.Windows.Forms.Label lblFeedback;
    private System.Windows.Forms.ListBox lstFeedback;
    private System.Windows.Forms.Label lblOriPointXYZ;
    private System.Windows.Forms.ToolStripButton tsbEvaluateOnline;
    private System.Windows.Forms.ToolStripSeparator sep22;
    private System.Windows.Forms.ToolStripButton tsbActiveLearning;
    private System.Windows.Forms.HelpProvider hlpProvider1;
    private System.ComponentModel.BackgroundWorker bgwComputeBSpline;
    private System.Windows.Forms.ToolStripSeparator sep23;
    private System.Windows.Forms.ToolStripButton tsbNoSmoothing;
    private System.Windows.Forms.Timer timerDoubleClick;
    private System.Windows.Forms.ToolTip tipMainForm;
    /// <summary>
    /// Zoom change for one standard wheel notch of 120 delta units.
    /// </summary>
    private const System.Single ZoomStep = 0.1f;
    public MainForm() {
    InitializeComponent();
    btnPreview.Text = LocalizedStrings.PreviewTitle();
    btnCancelPreview.Text = LocalizedStrings.CancelText();
    m_minX = 0f;
    m_minY = 0f;
    m_dataMaxZ = 0f;
    m_dataMinZ = 0f;
    m_minZ = 0f;
    m_maxZ = 0f;
    m_midZ = 0f;
    m_ColorsNum = 0;
    m_isResized = false;
    m_lstPointsGrid = new System.Collections.Generic.List<System.Object>();
    m_lstPointsOrig = new System.Collections.Generic.List<System.Object>();
    m_lstPointsLocal = new System.Collections.Generic.List<System.Object>();
    m_lstBSpline = new System.Collections.Generic.List<MeshData>();
    // Both history lists start empty, so undo and redo do nothing until the rotation dialog
    // reports a change.
    Undo = new System.Collections.Generic.LinkedList<ProjectItem>();
    Redo = new System.Collections.Generic.LinkedList<ProjectItem>();
    ClipCount = 0;
    // With 20, recording a 21st change drops the oldest record.
    MaxClips = 20;
    m_nPartitions = 1;
    m_FV3dPara = false;
    m_CountOfClusteringIter = 0;
    m_hRC = System.IntPtr.Zero;
    m_minStep = 0.1f;
    m_maxStep = 10f;
    m_xCoRelation = 1f;
    m_yCoRelation = 1f;
    m_zCoRelation = 1f;
    lblCurMinValue.Text = ((m_maxStep - m_minStep) / Single.MaxValue).ToString() + StringTable.GetString(-126075260);
    m_angle1 = 0;
    timer1.Stop();
    // GetThumbnailImage needs a delegate instance, so one is created here and kept, not made at
    // each call.
    ThumbnailCallback = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailAbort);
    tsslGridDataInfo.Text = System.String.Empty;
    // Scale, MaxScale, MinScale and Rotation are public fields with these starting values. The
    // preview wheel uses only MinScale and MaxScale, which bound its zoom from 0.1x to 10x.
    Scale = 10f;
    MaxScale = 10f;
    ShowGrid = false;
    MinScale = 0.1f;
    Rotation = 10f;
    // MouseWheel and MouseEnter are routed to the same handler. The EventHandler signature accepts
    // the wheel's MouseEventArgs because that type derives from EventArgs.
    pnlMainDisp.MouseWheel += new System.Windows.Forms.MouseEventHandler(pnlMainDisp_MouseActivate);
    pnlMainDisp.MouseEnter += new System.EventHandler(pnlMainDisp_MouseActivate);
    // Wheel events over the preview panel go to the zoom handler. They only reach it while the
    // panel has the focus.
    pnlPreview.MouseWheel += new System.Windows.Forms.MouseEventHandler(pnlPreview_MouseWheel);
    nullDataGrid = false;
    m_panX = 0f;
    m_panY = 0f;
    m_zoom = 1f;
    m_isDragging = false;
    m_selectedCount = 0;
    m_selectedNode = null;
    m_selectedNodes = new System.Collections.Generic.List<FileNode>();
    // Setting index 0 throws on an empty item list, so the combo box must already hold its items
    // from InitializeComponent.
    cmbPartition.SelectedIndex = 0;
    m_hoverNode = null;
    m_dragNode = null;
    m_curFileNode = null;
    m_curSelectedTreeNode = null;
    tsslMoreInfo.Text = System.String.Empty;
    RotationDialog = null;
    tsslPointZValue.Text = System.String.Empty;
    m_isModified = false;
    pnlMainDisp.Select();
    m_entryGroups = new System.Collections.Generic.List<EntryGroup>();
    m_recentFiles = new System.Collections.Generic.List<FileNode>();
    m_recentIndex = 0;
    lblOriPointXYZ.Text = System.String.Empty;
    m_zoomFactor = 1f;
    m_selectedIndex = 0;
    m_headerForm = null;
    m_ruler = null;
    m_lastNode = null;
    // An empty mesh is made now so the field is never null after construction.
    m_curMesh = new MeshData();
    // The help file path is the program's startup folder joined with a string from StringTable.
    hlpProvider1.HelpNamespace = System.Windows.Forms.Application.StartupPath + StringTable.GetString(-126075213);
    }
    ~MainForm() {
    // This runs when the garbage collector finalizes the form, at a time the program does not
    // control. Dispose below does not close the engine.
    RenderEngineInterop.CloseEngine();
    }
    /// <summary>
    /// Puts the ruler above the display panel, then starts the engine on the panel with the size
    /// that is left to it.
    /// </summary>
    private void MainForm_Load(System.Object sender, System.EventArgs e) {
    m_ruler = new RulerControl();
    m_ruler.Dock = System.Windows.Forms.DockStyle.Top;
    // The ruler is added to the panel's parent rather than to the panel itself, so it sits beside
    // the panel in the parent's layout instead of on top of what the engine draws.
    pnlMainDisp.Parent.Controls.Add(m_ruler);
    // Reading Handle creates the panel's native window if it does not exist yet. The engine gets
    // the panel's width and height as they are at this moment.
    RenderEngineInterop.InitializeEngine(pnlMainDisp.Handle, 0, 0, pnlMainDisp.Width, pnlMainDisp.Height);
    }
    private void tsbOpen_Click(System.Object sender, System.EventArgs e) {
    if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
    // FileNames lists every chosen file when the dialog allows more than one, and otherwise holds
    // just one.
    OpenModelFiles(openFileDialog.FileNames);
    }
    }
    /// <summary>
    /// Loads each file into the engine and lists it in the project tree, with the progress window
    /// shown meanwhile. A file the engine refuses is reported and the others still load.
    /// </summary>
    private void OpenModelFiles(System.String[] fileNames) {
    // The window is made once and then reused, so each later open only shows it again.
    if (m_headerForm == null) {
    m_headerForm = new HeaderForm();
    }
    // Show with this as owner keeps the window above the main form. It is modeless, so the loop
    // below runs while it is visible.
    m_headerForm.Show(this);
    // The loop below blocks the message loop, so the window is painted now or it would stay blank.
    m_headerForm.Refresh();
    foreach (System.String fileName in fileNames) {
    // The engine returns a native handle for the loaded mesh. Zero means the file was not loaded.
    System.IntPtr handle = RenderEngineInterop.LoadMesh(fileName);
    if (handle == System.IntPtr.Zero) {
    // The message box belongs to the progress window so it appears above it. The file name is the
    // message text.
    System.Windows.Forms.MessageBox.Show(m_headerForm, fileName, LocalizedStrings.ErrorMessage(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
    continue;
    }
    FileNode fileNode = new FileNode();
    fileNode.treeHandle = handle;
    fileNode.PrimaryKind = ItemKind.Object;
    // The tree node's text is the file name without folder or extension, so part.obj is listed as
    // part. The Tag carries the FileNode that trvProject_AfterSelect reads back.
    trvProject.Nodes.Add(System.IO.Path.GetFileNameWithoutExtension(fileName)).Tag = fileNode;
    }
    // The engine renders and updates once after all files are loaded rather than after each one.
    // With no files, the window just flashes and a frame is still drawn.
    m_headerForm.Hide();
    RenderEngineInterop.RenderFrame();
    RenderEngineInterop.UpdateEngine();
    }
    /// <summary>
    /// Opens the position and rotation dialog for the selected object, capturing its current
    /// position and rotation. The dialog is kept in RotationDialog and reused for the next object.
    /// </summary>
    private void tsbRotate_Click(System.Object sender, System.EventArgs e) {
    // With no FileNode selected, only a hint is shown and no dialog is opened.
    if (m_curFileNode == null) {
    tsslHint.Text = "Select an object in the project tree first.";
    return;
    }
    tsslHint.Text = System.String.Empty;
    // A modeless form that the user closes is disposed, so a new dialog is made in that case and
    // its two events are hooked up again.
    if (RotationDialog == null || RotationDialog.IsDisposed) {
    RotationDialog = new RotationForm();
    // Position changes and rotation changes both go to one handler, so each of them adds an Undo
    // record.
    RotationDialog.AddPositionChanged(new RotationForm.PositionChangedHandler(RotationDialog_TransformChanged));
    RotationDialog.AddRotationChanged(new RotationForm.RotationChangedHandler(RotationDialog_TransformChanged));
    }
    // The target is set before the capture so that the base values are read from this object. A
    // dialog that is already open is reused and just gets the new object.
    RotationDialog.Target = m_curFileNode;
    RotationDialog.CaptureBaseTransform();
    RotationDialog.ShowTransform(false);
    // Show is called only when the dialog is hidden. An open dialog stays where it is.
    if (!RotationDialog.Visible) {
    RotationDialog.Show(this);
    }
    }
    /// <summary>
    /// Records the position and rotation the dialog captured, so Undo can put them back. Undo keeps
    /// at most MaxClips records, dropping the oldest, and a new change clears Redo.
    /// </summary>
    private void RotationDialog_TransformChanged(FileNode target, System.Single oldX, System.Single oldY, System.Single oldZ, System.Single newX, System.Single newY, System.Single newZ) {
    // The record keeps the dialog's Base position and rotation, not the new values passed in, so
    // undoing it restores those base values.
    m_fullTransform = new FullTransformOperation();
    m_fullTransform.Target = target;
    m_fullTransform.PositionX = RotationDialog.BasePositionX;
    m_fullTransform.PositionY = RotationDialog.BasePositionY;
    m_fullTransform.PositionZ = RotationDialog.BasePositionZ;
    m_fullTransform.RotationX = RotationDialog.BaseRotationX;
    m_fullTransform.RotationY = RotationDialog.BaseRotationY;
    m_fullTransform.RotationZ = RotationDialog.BaseRotationZ;
    // The record is added at the end, which is where StepHistory takes from.
    Undo.AddLast(m_fullTransform);
    // Records are trimmed from the front. With MaxClips at 20, adding a 21st record leaves 21, and
    // one RemoveFirst brings the count back to 20.
    while (Undo.Count > MaxClips) {
    Undo.RemoveFirst();
    }
    ClipCount = Undo.Count;
    // Redo records belong to the history before this change, so they are dropped.
    Redo.Clear();
    }
    private void tsbUndo_Click(System.Object sender, System.EventArgs e) {
    StepHistory(Undo, Redo);
    }
    private void tsbRedo_Click(System.Object sender, System.EventArgs e) {
    StepHistory(Redo, Undo);
    }
    /// <summary>
    /// Takes the last record of one list, keeps the target's current position and rotation at the
    /// end of the other, and puts the record's values back in the engine.
    /// </summary>
    private void StepHistory(System.Collections.Generic.LinkedList<ProjectItem> from, System.Collections.Generic.LinkedList<ProjectItem> to) {
    // Nothing happens when the source list is empty, so extra clicks on undo or redo do nothing.
    if (from.Count == 0) {
    return;
    }
    // Every record in these lists is cast to FullTransformOperation. Any other ProjectItem in them
    // would throw InvalidCastException here.
    FullTransformOperation record = (FullTransformOperation) from.Last.Value;
    from.RemoveLast();
    // The target's current values are read from the engine and pushed onto the other list before
    // they are overwritten, so the step can be reversed. Example: the object is at X=5 and the
    // record holds X=2. Redo gets X=5 and the object moves to 2, and a redo after that puts X=2 on
    // Undo and moves the object back to 5.
    FullTransformOperation current = new FullTransformOperation();
    current.Target = record.Target;
    RenderEngineInterop.GetObjectPosition(record.Target.treeHandle, out current.PositionX, out current.PositionY, out current.PositionZ);
    RenderEngineInterop.GetObjectRotation(record.Target.treeHandle, out current.RotationX, out current.RotationY, out current.RotationZ);
    to.AddLast(current);
    RenderEngineInterop.SetObjectPosition(record.Target.treeHandle, record.PositionX, record.PositionY, record.PositionZ);
    RenderEngineInterop.SetObjectRotation(record.Target.treeHandle, record.RotationX, record.RotationY, record.RotationZ);
    // A frame is rendered and the engine updated so the restored values show at once.
    RenderEngineInterop.RenderFrame();
    RenderEngineInterop.UpdateEngine();
    // ClipCount follows Undo in both directions, because a redo also adds to Undo.
    ClipCount = Undo.Count;
    // The dialog's fields are refreshed only when it is showing the object just changed.
    if (RotationDialog != null && RotationDialog.Visible && RotationDialog.Target == record.Target) {
    RotationDialog.ShowTransform(false);
    }
    }
    /// <summary>
    /// Opens the evaluation group editor on the project tree, with the busy panel shown over the
    /// display while the tree loads. The groups live in m_entryGroups, so they stay for next time.
    /// </summary>
    private void tsbEvaluate_Click(System.Object sender, System.EventArgs e) {
    // A fresh editor is made for each evaluation and disposed after it closes.
    m_groupEditor = new GroupEditorForm();
    // The busy panel is created hidden on first use and added to the display panel, then kept for
    // later calls.
    if (m_waitPanel == null) {
    m_waitPanel = new WaitPanel();
    m_waitPanel.Visible = false;
    pnlMainDisp.Controls.Add(m_waitPanel);
    }
    // The panel is centred in the display. Example: a 400x300 client area and a 200x100 panel
    // place it at (100, 100).
    m_waitPanel.Location = new System.Drawing.Point((pnlMainDisp.ClientSize.Width - m_waitPanel.Width) / 2, (pnlMainDisp.ClientSize.Height - m_waitPanel.Height) / 2);
    m_waitPanel.Show();
    // LoadTree blocks the message loop, so the panel is painted now or it would not appear.
    m_waitPanel.Refresh();
    m_groupEditor.LoadTree(trvProject);
    m_waitPanel.Hide();
    // The first group is passed as the second argument. With no groups, null is passed.
    m_groupEditor.SetGroups(m_entryGroups, m_entryGroups.Count > 0 ? m_entryGroups[0] : null);
    m_groupEditor.ShowDialog(this);
    // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is disposed
    // here.
    m_groupEditor.Dispose();
    }
    private void btnPreview_Click(System.Object sender, System.EventArgs e) {
    if (OpenOImage.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
    OpenPreview(OpenOImage.FileName);
    }
    }
    /// <summary>
    /// Shows the image in the preview at zoom 1 in place of any earlier one; the wheel then zooms
    /// it.
    /// </summary>
    private void OpenPreview(System.String fileName) {
    // Any earlier image is released first, so only one image is held at a time.
    btnCancelPreview_Click(this, System.EventArgs.Empty);
    filePath = fileName;
    dirName = System.IO.Path.GetDirectoryName(filePath);
    // Image.FromFile keeps the file open until the image is disposed.
    Oimage = System.Drawing.Image.FromFile(filePath);
    m_zoom = 1f;
    pbxPreview.Image = Oimage;
    // The picture box starts at the image's own size, which matches zoom 1.
    pbxPreview.Size = Oimage.Size;
    }
    private void btnCancelPreview_Click(System.Object sender, System.EventArgs e) {
    // The picture box lets go of the image before the image is disposed, so it never paints a
    // disposed image.
    pbxPreview.Image = null;
    pbxPreview.Size = System.Drawing.Size.Empty;
    if (Oimage != null) {
    Oimage.Dispose();
    Oimage = null;
    }
    }
    /// <summary>
    /// Shows the previewed image's name, size, date and path with a thumbnail, which is disposed
    /// when the dialog closes.
    /// </summary>
    private void pbxPreview_DoubleClick(System.Object sender, System.EventArgs e) {
    // With no image open, a double-click does nothing.
    if (Oimage == null) {
    return;
    }
    // The longest side is scaled down to 128 pixels and smaller images are never enlarged.
    // Example: 1024x512 gives a scale of 0.125 and a 128x64 thumbnail, while 100x50 gives min(1,
    // 1.28) = 1 and stays 100x50.
    System.Single scale = System.Math.Min(1f, 128f / System.Math.Max(Oimage.Width, Oimage.Height));
    ThumbnailHolder holder = new ThumbnailHolder();
    holder.AbortCallback = ThumbnailCallback;
    // Each side is kept at least 1 pixel wide. Example: 2000x10 gives a scale of 0.064, and a
    // height of 0.64 truncates to 0, which becomes 1.
    holder.Thumbnail = (System.Drawing.Bitmap) Oimage.GetThumbnailImage(System.Math.Max(1, (System.Int32) (Oimage.Width * scale)), System.Math.Max(1, (System.Int32) (Oimage.Height * scale)), holder.AbortCallback, System.IntPtr.Zero);
    // The using block disposes the dialog when ShowDialog returns. The thumbnail stays with the
    // holder.
    using (ImageInfoForm info = new ImageInfoForm(holder.Thumbnail)) {
    info.titleLabel.Text = System.IO.Path.GetFileName(filePath);
    info.sizeLabel.Text = Oimage.Width + " x " + Oimage.Height;
    // ToString formats the last write time with the current culture.
    info.dateLabel.Text = System.IO.File.GetLastWriteTime(filePath).ToString();
    info.pathLabel.Text = dirName;
    info.pathBox.Text = filePath;
    info.ShowDialog(this);
    }
    // The thumbnail is disposed only after the dialog that showed it has been disposed.
    holder.Dispose();
    }
    private void trvProject_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e) {
    m_curSelectedTreeNode = e.Node;
    // The as cast gives null for nodes whose Tag is not a FileNode, and the rotate button checks
    // for that.
    m_curFileNode = e.Node.Tag as FileNode;
    }
    private void tsbExit_Click(System.Object sender, System.EventArgs e) {
    // Close raises the form's closing events. Dispose below frees the designer components. The
    // engine is not closed by either; only the finalizer closes it.
    Close();
    }
    /// <summary>
    /// GetThumbnailImage asks this whether to stop early; it never does.
    /// </summary>
    public System.Boolean ThumbnailAbort() {
    return false;
    }
    /// <summary>
    /// Serves MouseEnter and MouseWheel alike, so it reads no wheel data: it only gives the display
    /// panel the focus, so the wheel goes to it.
    /// </summary>
    private void pnlMainDisp_MouseActivate(System.Object sender, System.EventArgs e) {
    pnlMainDisp.Focus();
    }
    /// <summary>
    /// Gives the preview panel the focus when the mouse comes over it or its picture, so the wheel
    /// goes to it, as the display panel does.
    /// </summary>
    private void pnlPreview_MouseActivate(System.Object sender, System.EventArgs e) {
    pnlPreview.Focus();
    }
    /// <summary>
    /// Each wheel notch changes m_zoom by ZoomStep, kept within MinScale..MaxScale, and the preview
    /// picture is resized to match.
    /// </summary>
    private void pnlPreview_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
    // Each 120 delta units is one notch. From zoom 1, one notch up gives 1.1 and two notches down
    // (delta -240) give 0.8, and the result is held within MinScale..MaxScale.
    m_zoom = System.Math.Max(MinScale, System.Math.Min(MaxScale, m_zoom + ZoomStep * e.Delta / 120f));
    if (Oimage != null) {
    // The new size is the image size times the zoom, truncated to whole pixels. With no image,
    // only m_zoom changes.
    pbxPreview.Size = new System.Drawing.Size((System.Int32) (Oimage.Width * m_zoom), (System.Int32) (Oimage.Height * m_zoom));
    }
    }
    /// <summary>
    /// Disposes resources used by the form.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(System.Boolean disposing) {
    if (disposing && components != null) {
    components.Dispose();
    }
    base.Dispose(disposing);
    }
}
