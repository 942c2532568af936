/*
 * Supplies the colors and fonts of the UI theme and applies them to WinForms control trees.
 * NCStyle.Instance picks one style object on first use, based on help mode and the OEM. It fills
 * that object by calling the virtual Init and then InitFont. NCStyleCreator.Instance likewise
 * picks one font factory by OEM, and NCStyle's field initializers already call it. NCStyleVisitor
 * walks a form's controls, dispatching on control type and on the string tags from NCStyleTag, and
 * reads every color and font back through NCStyle.Instance(), so the first call fixes the theme
 * for the rest of the run.
 */
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using Utility.NC.Metrology;
namespace NCLiteUI.Schema
{
    /// <summary>
    /// Base theme: subclasses override Init to change colors while inheriting the field-initialized
    /// fonts and the getters, and the fields are protected so those subclasses can assign them
    /// directly.
    /// </summary>
    public class NCStyle
    {
        /// <summary>
        /// The single shared style, created lazily in Instance() and null until the first call.
        /// </summary>
        private static NCStyle _instance;

        protected Color _inputTextColor;       // Text color of textbox / combobox
        protected Color _backColor;            // Background color
        protected Color _fontColor;            // Ordinary font color
        protected Color _textboxColor;         // Background color of text boxox
        /// <summary>
        /// The base Init does not assign this, so it stays Color.Empty unless a subclass sets it;
        /// Apply(TextBoxBase) then falls back to InputTextColor for read-only text.
        /// </summary>
        protected Color _TBReadOnlyForeColor;  // ReadOnly text box text color
        protected Color _textboxReadOnlyColor; // Background color of readonly text box
        protected Color _textboxhintColor;     // Text color of textbox hint
        protected Color _labelColor;           // Background color of label (except highlight label)
        protected Color _labelHighlightColor;  // Background color of highlight label
        protected Color _instructionTextColor; // Text color of guide message of instrucion area
        protected Color _navigationBarColor;   // Color of navigation bar at the top of the body
        protected Color _executingItemHighlightColor;  // Background color for highlight the node of the running item in the tree view (instruction)
        protected Color _counterBackColor;     // Background color in the counter area
        protected Color _counterFeatureBackColor;  // Background color in the counter feature area
        protected Color _counterPositionValueColor;// Position numeric value color in the counter area
        protected Color _counterFeaturePositionValueColor;         // Position numeric value color in the counter feature area
        protected Color _counterForeColor;         // Text color in the counter area
        protected Color _counterFeatureForeColor;  // Text color in the counter feature area
        protected Color _programTreeForeColor;     // Text color of the program tree
        protected Color _programTreeBackColor;     // Background color of the program tree
        protected Color _programSubBackColor;      // Background color for program name(Edit program select screen), fixed value(Edit fixed value select screen), axis name(Tool calibratoin select screen), setting name(Setting screen)

        /// <summary>
        /// These initializers run before any constructor body, for the base and every subclass
        /// alike, so building any NCStyle also fixes the NCStyleCreator singleton and with it the
        /// OEM font factory. Sizes are in points, the Font default unit.
        /// </summary>
        protected Font _screenTitleFont = NCStyleCreator.Instance().CreateScreenTitleFont(24);
        protected Font _instructionFont = NCStyleCreator.Instance().CreateInstructionFont(12);
        protected Font _groupHeaderFont = NCStyleCreator.Instance().CreateGroupHeaderFont(9);
        /// <summary>
        /// Default fonts for non-Asian languages; InitFont may replace several of these after Init
        /// has run.
        /// </summary>
        protected Font _labelFont = new Font("Segoe UI", 9);
        protected Font _textFont = new Font("Segoe UI", 9);
        protected Font _headerFont = new Font("Segoe UI", 14);
        protected Font _numericReportFont = new Font("Courier New", 9);
        protected Font _textReportFont = new Font("Segoe UI", 9);
        protected Font _headingsMachineDisplayFont = new Font("Segoe UI", 9);
        protected Font _labelMachineDisplayFont = new Font("Segoe UI Semilight", 9);

        /// <summary>
        /// Protected so that instances come only from Instance() or from a subclass.
        /// </summary>
        protected NCStyle() {}

        /// <summary>
        /// Returns the shared style and builds it only on the first call. Help mode and OEM are
        /// read only at that moment, so a later change to either does not swap the style. Init runs
        /// before InitFont so the language check always comes after the chosen subclass has set its
        /// values.
        /// </summary>
        public static NCStyle Instance()
        {
            // May be null early in startup, in which case help mode counts as off.
            var gm = NCLiteCore.Core.GlobalManager;

            if (_instance == null)
            {
                // Help mode takes precedence over any OEM-specific style.
                if (gm != null && gm.HelpMode)
                {
                    _instance = new OEMNCStyle.HelpNCStyle();
                }
                else 
                {
                    // Otherwise the OEM value selects the subclass, and an OEM with no branch of
                    // its own gets the base style.
                    if (eOEMType.Pelvavel == NCGUtility.OEM)
                    {
                        _instance = new OEMNCStyle.PelvavelNCStyle();
                    }
                    else if (eOEMType.Lorvelio == NCGUtility.OEM)
                    {
                        _instance = new OEMNCStyle.LorvelioNCStyle();
                    }
                    else if (eOEMType.Selvotro == NCGUtility.OEM)
                    {
                        _instance = new OEMNCStyle.SelvotroNCStyle();
                    }
                    else
                    {
                        _instance = new NCStyle();
                    }
                }

                // Virtual, so the chosen subclass's color setup runs here rather than in a
                // constructor.
                _instance.Init();
                _instance.InitFont();
            }
            return _instance;
        }

        /// <summary>
        /// Base palette: a dark background with light text. Overrides replace these values, and any
        /// color field that no Init assigns, such as the counter feature colors here, keeps
        /// Color.Empty.
        /// </summary>
        protected virtual void Init()
        {
            _backColor = Color.FromArgb(19, 46, 53);
            // Input text and ordinary font share one value here; an override must assign them
            // separately to make them differ.
            _inputTextColor = _fontColor = Color.FromArgb(221, 221, 221);
            _textboxColor = Color.FromArgb(63, 84, 90);
            _textboxReadOnlyColor = Color.FromArgb(63, 84, 90);
            _textboxhintColor = Color.FromArgb(153, 153, 153);
            _labelColor = Color.FromArgb(87, 107, 112);
            _labelHighlightColor = Color.FromArgb(0, 151, 186);
            _instructionTextColor = Color.FromArgb(0, 205, 255);
            _navigationBarColor = Color.FromArgb(10, 35, 40);
            _executingItemHighlightColor = Color.DarkBlue;
            _counterBackColor = Color.FromArgb(0, 0, 0);
            _counterPositionValueColor = Color.FromArgb(180, 230, 15);
            _counterForeColor = Color.FromArgb(221, 221, 221);
            _counterFeatureBackColor = Color.FromArgb(0, 0, 0);
            _programTreeBackColor = Color.FromArgb(63, 84, 90);
            _programTreeForeColor = Color.FromArgb(221, 221, 221);
            _programSubBackColor = Color.FromArgb(217, 217, 217);
        }

        /// <summary>
        /// Read-only getters: callers cannot change the theme, only subclasses can, through the
        /// protected fields.
        /// </summary>
        public Color InputTextColor { get { return _inputTextColor; } }
        public Color BackColor { get { return _backColor; } }
        public Color FontColor { get { return _fontColor; } }
        public Color TextboxColor { get { return _textboxColor; } }
        public Color TBReadOnlyForeColor { get { return _TBReadOnlyForeColor; } }
        public Color TextboxReadOnlyColor { get { return _textboxReadOnlyColor; } }
        public Color TextboxHintColor { get { return _textboxhintColor; } }
        public Color LabelColor { get { return _labelColor; } }
        public Color LabelHighlightColor { get { return _labelHighlightColor; } }
        public Color InstructionTextColor { get { return _instructionTextColor; } }
        public Color NavigationBarColor { get { return _navigationBarColor; } }
        public Color ExecutingItemHighlightColor { get { return _executingItemHighlightColor; } }
        public Color CounterBackColor { get { return _counterBackColor; } }
        public Color CounterFeatureBackColor { get { return _counterFeatureBackColor; } }
        public Color CounterPositionValueColor { get { return _counterPositionValueColor; } }
        public Color CounterFeaturePositionValueColor { get { return _counterFeaturePositionValueColor; } }
        public Color CounterForeColor { get { return _counterForeColor; } }
        public Color CounterFeatureForeColor { get { return _counterFeatureForeColor; } }
        public Color ProgramTreeForeColor { get { return _programTreeForeColor; } }
        public Color ProgramTreeBackColor { get { return _programTreeBackColor; } }
        public Color ProgramSubBackColor { get { return _programSubBackColor; } }

        public Font ScreenTitleFont { get { return _screenTitleFont; } }
        public Font InstructionFont { get { return _instructionFont; } }
        public Font GroupHeaderFont { get { return _groupHeaderFont; } }
        public Font LabelFont { get { return _labelFont; } }
        public Font TextFont { get { return _textFont; } }
        public Font HeaderFont { get { return _headerFont; } }
        public Font NumericReportFont { get { return _numericReportFont; } }
        public Font TextReportFont { get { return _textReportFont; } }
        public Font HeadingsMachineDisplayFont { get { return _headingsMachineDisplayFont; } }
        public Font LabelMachineDisplayFont { get { return _labelMachineDisplayFont; } }

        /// <summary>
        /// Non-virtual and run once, after Init. For Asian UI languages it installs one font object
        /// shared by the label, text and both machine display properties, so they all return the
        /// same Font instance. It also installs a larger header font. The title, instruction, group
        /// header and report fonts are left as they were.
        /// </summary>
        protected void InitFont()
        {
            if (NCGUtility.IsAsianLanguage())
            {
                _labelFont = new Font("MS Gothic", 9);
                _textFont = _labelFont;
                _headerFont = new Font("MS Gothic", 14);
                _headingsMachineDisplayFont = _labelFont;
                _labelMachineDisplayFont = _labelFont;
            }
        }
    }

    /// <summary>
    /// Factory for fonts whose family can vary by OEM: every method builds a new Font of the
    /// requested size, and each method has its own default size.
    /// </summary>
    public class NCStyleCreator
    {
        private static NCStyleCreator _instance;

        /// <summary>
        /// Picks the factory by OEM on the first call and reuses it afterwards: one OEM gets an
        /// override, and all others get the base factory.
        /// </summary>
        public static NCStyleCreator Instance()
        {
            if (_instance == null)
            {
                if (eOEMType.Selvotro == NCGUtility.OEM)
                {
                    _instance = new OEMNCStyle.SelvotroFontStyleCreator();
                }
                else
                {
                    _instance = new NCStyleCreator();
                }
            }
            return _instance;
        }

        /// <summary>
        /// Protected, so instances are obtained through Instance().
        /// </summary>
        protected NCStyleCreator() { }

        public virtual Font CreateMachineDisplayHeadings(float fontSize = 9)
        {
            return new Font("Segoe UI", fontSize);
        }

        public virtual Font CreateMachineDisplayNumeric(float fontSize = 9)
        {
            // The numeric font comes from NCGUtility rather than from a family name.
            return NCGUtility.GetSegoeMonoBootFont(fontSize);
        }

        public virtual Font CreateMachineDisplayLabels(float fontSize = 9)
        {
            return new Font("Segoe UI Semilight", fontSize);
        }

        public virtual Font CreateScreenTitleFont(float fontSize = 24)
        {
            return new Font("Segoe UI Light", fontSize);
        }

        public virtual Font CreateInstructionFont(float fontSize = 12)
        {
            return new Font("Segoe UI Semibold", fontSize, FontStyle.Bold);
        }

        public virtual Font CreateGroupHeaderFont(float fontSize = 9)
        {
            return new Font("Segoe UI Light", fontSize);
        }

        public virtual Font CreateLabelFont(float fontSize = 9)
        {
            return new Font("Segoe UI", fontSize);
        }

        public virtual Font CreateHeaderFont(float fontSize = 9)
        {
            return new Font("Segoe UI", fontSize);
        }
    }

    /// <summary>
    /// Tag values that the visitors compare against the text of Control.Tag. Matching is by string,
    /// so a Tag holding the integer 200 matches HeaderLabelTag just as the string "200" does.
    /// </summary>
    public static class NCStyleTag
    {
        public const string ScreenTitleLabelTag = "1000";
        public const string InstructionLabelTag = "100";
        public const string IgnoreTag = "500";
        public const string HeaderLabelTag = "200";
        public const string RedStarLabelTag = "201";
        public const string ToolInformationControlLabel = "202";
        public const string ToolInformationControlNumeric = "203";
        public const string ToolInformationControlHead = "204";
        public const string ToolInformationControlTopTitle = "205";
        public const string ToolInformationControlTopValue = "206";
        public const string UnitControlLabel = "207";
        public const string MachineStateControlLabel = "208";
        public const string MachineStateControlValue = "209";
        public const string CounterControlLabel = "212";
        public const string CounterControlHead = "213";
        public const string CounterControlNumeric = "214";

        /// <summary>
        /// Normalizes Tag to a string. A null tag or empty text gives string.Empty, which matches
        /// no tag constant, so untagged controls fall through to default styling.
        /// </summary>
        public static string GetTag(System.Windows.Forms.Control control)
        {
            if (control.Tag == null || string.IsNullOrEmpty(control.Tag.ToString()))
            {
                return string.Empty;
            }

            else return control.Tag.ToString();
        }

        /// <summary>
        /// True only for tag "500"; NCStyleVisitor then skips that control and everything inside
        /// it.
        /// </summary>
        public static bool IsIgnoreTag(System.Windows.Forms.Control control)
        {
            var tag = GetTag(control);
            return tag.Equals(IgnoreTag);
        }
    }

    /// <summary>
    /// Applies the NCStyle theme to a control tree. Overloads are chosen by static type, so
    /// Apply(Control) does the runtime type checks and casts to reach the specific overload.
    /// </summary>
    public class NCStyleVisitor
    {
        /// <summary>
        /// Entry point for a form; a null form is ignored. The form's own background is set here
        /// because Apply(Control) is called only on its children.
        /// </summary>
        public void Apply(baseForm baseForm)
        {
            if (baseForm != null)
            {
                baseForm.BackColor = NCStyle.Instance().BackColor;
                foreach (var control in baseForm.Controls)
                {
                    Apply((Control)control);
                }
            }
        }

        /// <summary>
        /// Dispatch order matters. The ignore tag is checked first. Labels, check boxes, combo
        /// boxes, text boxes and radio buttons are then styled as leaves, without recursion and
        /// without the general background step. Every other control gets any matching type-specific
        /// settings, then the form background color, and then its children are visited.
        /// </summary>
        public void Apply(System.Windows.Forms.Control control)
        {
            if (NCStyleTag.IsIgnoreTag(control))
            {
                //Do nothing
            }
            else if (control is Label)
            {
                Apply(control as Label);
            }
            else if (control is CheckBox)
            {
                Apply(control as CheckBox);
            }
            else if (control is ComboBox)
            {
                Apply(control as ComboBox);
            }
            else if (control is TextBoxBase)
            {
                Apply(control as TextBoxBase);
            }
            else if (control is RadioButton)
            {
                Apply(control as RadioButton);
            }
            else
            {
                if (control is Button)
                {
                    Apply(control as Button);
                }

                if (control is ListBox)
                {
                    Apply(control as ListBox);
                }

                if (control is System.Windows.Forms.GroupBox)
                {
                    Apply(control as System.Windows.Forms.GroupBox);
                }

                if (control is System.Windows.Forms.ListView)
                {
                    Apply(control as System.Windows.Forms.ListView);
                }

                // Containers and all other non-leaf controls take the form's background color
                // before their children are styled.
                control.BackColor = NCStyle.Instance().BackColor;

                // Recursion into children happens only on this branch, so controls nested inside a
                // leaf type are never visited.
                if (control.Controls.Count > 0)
                {
                    foreach (var subControl in control.Controls)
                    {
                        Apply((Control)subControl);
                    }
                }
            }
        }

        /// <summary>
        /// Styles a label by its tag. Title, instruction, header and unit labels get their own
        /// fonts, red star labels are left as they are, and any other tag, including none, gets the
        /// label font and the ordinary font color.
        /// </summary>
        public void Apply(Label label)
        {
            var tag = NCStyleTag.GetTag(label);
            // FlatStyle.System leaves drawing to the operating system; switching to Standard lets
            // WinForms paint the label with the font and color set below. Red star labels keep
            // whatever style they had.
            if (label.FlatStyle == FlatStyle.System && tag != NCStyleTag.RedStarLabelTag) label.FlatStyle = FlatStyle.Standard;
            switch (tag)
            {
                case NCStyleTag.ScreenTitleLabelTag: //Title
                    label.Font = NCStyle.Instance().ScreenTitleFont;
                    label.ForeColor = NCStyle.Instance().FontColor;
                    break;
                case NCStyleTag.InstructionLabelTag:
                    label.Font = NCStyle.Instance().InstructionFont;
                    label.ForeColor = NCStyle.Instance().InstructionTextColor;
                    break;
                case NCStyleTag.HeaderLabelTag:
                    label.Font = NCStyle.Instance().HeaderFont;
                    label.ForeColor = NCStyle.Instance().FontColor;
                    break;
                // Unit labels reuse the instruction font but take the ordinary font color, not the
                // instruction color.
                case NCStyleTag.UnitControlLabel:
                    label.Font = NCStyle.Instance().InstructionFont;
                    label.ForeColor = NCStyle.Instance().FontColor;
                    break;
                case NCStyleTag.RedStarLabelTag:
                    break;//Pass
                default:
                    label.Font = NCStyle.Instance().LabelFont;
                    label.ForeColor = NCStyle.Instance().FontColor;
                    break;
            }
        }

        public void Apply(System.Windows.Forms.GroupBox groupbox)
        {
            groupbox.FlatStyle = FlatStyle.Standard;
            groupbox.Font = NCStyle.Instance().GroupHeaderFont;
            groupbox.ForeColor = NCStyle.Instance().FontColor;
            groupbox.BackColor = NCStyle.Instance().BackColor;
        }

        /// <summary>
        /// Read-only boxes use their own background color, and their text uses TBReadOnlyForeColor
        /// unless that is Color.Empty, in which case it falls back to the input color. Any border
        /// is removed, and the text font is applied whatever the state.
        /// </summary>
        public void Apply(TextBoxBase textbox)
        {
            if (textbox.ReadOnly)
            {
                textbox.BackColor = NCStyle.Instance().TextboxReadOnlyColor;
                var readOnlyForeColor = NCStyle.Instance().TBReadOnlyForeColor;
                textbox.ForeColor = readOnlyForeColor.IsEmpty ? NCStyle.Instance().InputTextColor : readOnlyForeColor;
            }
            else
            {
                textbox.BackColor = NCStyle.Instance().TextboxColor;
                textbox.ForeColor = NCStyle.Instance().InputTextColor;
            }

            if (textbox.BorderStyle != BorderStyle.None)
            {
                textbox.BorderStyle = BorderStyle.None;
            }

            textbox.Font = NCStyle.Instance().TextFont;
        }

        public void Apply(CheckBox checkBox)
        {
            checkBox.FlatStyle = FlatStyle.Standard;
            checkBox.Font = NCStyle.Instance().LabelFont;
            checkBox.ForeColor = NCStyle.Instance().FontColor;
        }

        /// <summary>
        /// Combo boxes take the larger header font (14 pt by default) rather than the label font,
        /// plus the form background.
        /// </summary>
        public void Apply(ComboBox comboBox)
        {
            comboBox.FlatStyle = FlatStyle.Standard;
            comboBox.Font = NCStyle.Instance().HeaderFont;
            comboBox.BackColor = NCStyle.Instance().BackColor;
            comboBox.ForeColor = NCStyle.Instance().FontColor;
        }

        public void Apply(RadioButton radioButton)
        {
            radioButton.FlatStyle = FlatStyle.Standard;
            radioButton.Font = NCStyle.Instance().LabelFont;
            radioButton.ForeColor = NCStyle.Instance().FontColor;
        }

        public void Apply(Button button)
        {
            // Buttons get only text color and font here; their background comes from the general
            // step in Apply(Control).
            button.ForeColor = NCStyle.Instance().FontColor;
            button.Font = NCStyle.Instance().LabelFont;
        }

        public void Apply(ListBox lb)
        {
            lb.ForeColor = NCStyle.Instance().FontColor;
            lb.Font = NCStyle.Instance().LabelFont;
        }

        public void Apply(System.Windows.Forms.ListView lv)
        {
            lv.ForeColor = NCStyle.Instance().FontColor;
            lv.BackColor = NCStyle.Instance().TextboxColor;
        }
    }
}
