#region

using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace NORVIDOR.gui.common
{
    /// <summary>
    ///   UserInterface specific Textbox - all inputfields use this textbox
    /// </summary>
    public class UnifiedTextbox : System.Windows.Forms.TextBox
    {
        #region Fields

        private bool _isPassword;

        private ToolTip _toolTip;

        private IContainer components;

        #endregion Fields

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="UnifiedTextbox" /> class.
        /// </summary>
        public UnifiedTextbox()
        {
            // Initialize Textbox
            InitializeComponent();
            Init();
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref="UnifiedTextbox" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public UnifiedTextbox(IContainer container)
        {
            // Required for WinForms Designer support
            container.Add(this);

            // Initialize Textbox
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Init runs from the constructor, before designer-set properties are applied, so
            // HEXonly, IsSpaceAllowed, ValidateOnTextChanged and IsPassword are still false here
            // and only their defaults decide the branches below.
            ShowToolTip = false;
            CausesValidation = true;
            // hook events
            Validating += Textbox_Validation;
            Enter += Textbox_Enter;
            Leave += TextBox_Leave;

            // Init tips
            _toolTip = new ToolTip();
            _toolTip.InitialDelay = 2000;
            _toolTip.ToolTipIcon = ToolTipIcon.Info;
            _toolTip.ToolTipTitle = ResourcesGlobal.Text_Allowed_Chars3;
            // A ToolTipText set later by the designer replaces the text chosen here.
            if (HEXonly)
            {
                ToolTipText = ResourcesGlobal.Text_Allowed_Chars4;
            }else
            {
                if(IsSpaceAllowed)
                {
                    ToolTipText = ResourcesGlobal.Text_Allowed_Chars2 + "\n";
                }else
                {
                    ToolTipText = ToolTipText + ResourcesGlobal.Text_Allowed_Chars1 + "\n";
                }
                // This assignment overwrites whatever the space branch above put into ToolTipText,
                // so the tooltip ends as Text_Allowed_Chars alone.
                ToolTipText = ResourcesGlobal.Text_Allowed_Chars;
            }
            // Subscribed once, at construction; the handler checks ValidateOnTextChanged and
            // IsPassword on each change, so setting them later takes effect.
            TextChanged += Textbox_TextChanged;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///   Are blanks (space) allowed in the textbox?
        /// </summary>
        public bool IsSpaceAllowed { get; set; }

        /// <summary>
        ///   Is an empty text allowed in the textbox?
        /// </summary>
        public bool IsEmptyAllowed { get; set; }

        /// <summary>
        ///   Is this textbox used as password? (changes echar to * and disables blank)
        /// </summary>
        public bool IsPassword
        {
            get { return _isPassword; }

            set
            {
                _isPassword = value;
                // turn blank off
                if (_isPassword)
                {
                    // '\0' in the else branch turns the mask off again; clearing IsPassword does
                    // not restore IsSpaceAllowed.
                    PasswordChar = '*';
                    IsSpaceAllowed = false;
                }
                else
                {
                    PasswordChar = '\0';
                }
            }
        }

        /// <summary>
        ///   only HEX digits are allowed?
        /// </summary>
        /// <value><c>true</c> if [HEXonly]; otherwise, <c>false</c>.</value>
        public bool HEXonly { get; set; }

        /// <summary>
        ///   Sets the tooltip text. displays allowed chars.
        /// </summary>
        /// <value>The tool tip text.</value>
        public string ToolTipText { get; set; }

        /// <summary>
        ///   Shows the tool tip, must only be set for some special textboxes
        /// </summary>
        /// <value><c>true</c> if [show tool tip]; otherwise, <c>false</c>.</value>
        public bool ShowToolTip { get; set; }

        /// <summary>
        ///   Gets or sets a value indicating whether [validate on text changed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [validate on text changed]; otherwise, <c>false</c>.
        /// </value>
        public bool ValidateOnTextChanged { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Cancelling Validating keeps focus in the box until the text passes, so the user cannot
        /// leave with disallowed characters.
        /// </summary>
        private void Textbox_Validation(object sender, CancelEventArgs e)
        {
            // HEX check is default

            var check = !Checks.AllowedHEXChars(Text);

            // For non-hex boxes the hex result is discarded and only the general character rule
            // applies, including the empty-text rule.
            if (!HEXonly)
            {
                check = !Checks.AllowedChars(Text, IsSpaceAllowed, IsEmptyAllowed);
            }

            if (check)
            {
                // Error, wrong chars
                e.Cancel = true;
                if (HEXonly)
                {
                    EntryErrorPrompt.ShowDialog(HEXonly, false);
                }else
                {
                    // Empty text (or a lone NUL) is reported with its own message; any other
                    // failure shows the allowed-character prompt.
                    if (!IsEmptyAllowed && (string.IsNullOrEmpty(((UnifiedTextbox)sender).Text) || ((UnifiedTextbox)sender).Text =="\0"))
                    {
                        MessageBoxes.ShowEntryError(ResourcesMessageBox.mbtErrorTextEmpty);
                    }
                    else
                    {
                        EntryErrorPrompt.ShowDialog(HEXonly, IsSpaceAllowed);
                    }
                }
                // clear
                try
                {
                    // Collected first and removed afterwards because assigning Text inside the
                    // loop would change the string being enumerated. A character that appears
                    // several times is added once per occurrence; the extra Replace calls then
                    // find nothing.
                    var chars2remove = new List<char>();
                    foreach (var c in ((UnifiedTextbox)sender).Text)
                    {
                        var notAllowed = !Checks.AllowedHEXChars(c.ToString());

                        if (!HEXonly)
                        {
                            // Each character is tested on its own, so the empty rule has no effect
                            // on a single character.
                            notAllowed = !Checks.AllowedChars(c.ToString(), IsSpaceAllowed, IsEmptyAllowed);
                        }

                        if (notAllowed)
                        {
                            chars2remove.Add(c);
                        }
                    }
                    // remove unallowed
                    foreach (var c in chars2remove)
                    {
                        ((UnifiedTextbox)sender).Text = ((UnifiedTextbox)sender).Text.Replace(c.ToString(), String.Empty);
                    }
                }
                catch
                {
                    ((UnifiedTextbox)sender).Text = String.Empty;
                }
                ((UnifiedTextbox)sender).SelectAll();
                ((UnifiedTextbox)sender).Focus();
            }
        }

        private void Textbox_TextChanged(object sender, EventArgs e)
        {
            if (!ValidateOnTextChanged && !IsPassword)
            {
                return;
            }

            // Only warns; the over-long text is left as it is.
            if (MaxLength > 0 && ((UnifiedTextbox)sender).Text.Length > MaxLength)
            {
                EntryErrorPrompt.ShowEntryError(ResourcesMessageBox.mbtEntryErrorMaxLength + "(" + Name + ")");
            }

            // HEX check is default
            var check = !Checks.AllowedHEXChars(Text);

            if (!HEXonly)
            {
                // Empty text is passed as allowed here so deleting everything while typing raises
                // no prompt; emptiness is checked on Validating.
                check = !Checks.AllowedChars(Text, IsSpaceAllowed, true);
            }

            if (check)
            {
                // Error, wrong chars

                // clear
                try
                {
                    var chars2remove = new List<char>();
                    foreach (var c in ((UnifiedTextbox)sender).Text)
                    {
                        var notAllowed = !Checks.AllowedHEXChars(c.ToString());

                        if (!HEXonly)
                        {
                            // Each assignment to Text below raises TextChanged again, so this
                            // handler re-enters once per removed character; after cleaning, the
                            // nested calls find nothing disallowed.
                            notAllowed = !Checks.AllowedChars(c.ToString(), IsSpaceAllowed, false);
                        }

                        if (notAllowed)
                        {
                            chars2remove.Add(c);
                        }
                    }
                    // remove unallowed
                    foreach (var c in chars2remove)
                    {
                        ((UnifiedTextbox)sender).Text = ((UnifiedTextbox)sender).Text.Replace(c.ToString(), String.Empty);
                    }
                }
                catch
                {
                    ((UnifiedTextbox)sender).Text = String.Empty;
                }
                // The prompt is shown after the text is cleaned, so the user sees the corrected
                // text behind it.
                if (HEXonly)
                {
                    EntryErrorPrompt.ShowDialog(HEXonly, false);
                }else
                {
                    EntryErrorPrompt.ShowDialog(HEXonly, IsSpaceAllowed);
                }
                ((UnifiedTextbox)sender).Focus();
            }
        }

        private void Textbox_Enter(object sender, EventArgs e)
        {
            if (ShowToolTip)
            {
                var duration = 3000; // stay 3 sec
                // Offset 20 px down places the tip below the box; it closes after 3 seconds or
                // when focus leaves.
                _toolTip?.Show(ToolTipText, this, 0, 20, duration);
            }
        }

        private void TextBox_Leave(object sender, EventArgs e)
        {
            _toolTip?.Hide(this);
        }

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///   Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion Methods
    }
}
