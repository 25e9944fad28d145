/*
 * Login window that takes the extension and password into static fields, which
 * TelephonyApplication reads when it builds the SIP account, then opens the dashboard and starts
 * telephony. The constructor must call InitializeComponent before it sets the title text, because
 * the labels exist only after that call.
 */
using log4net;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanlaTec
{
    public class Login : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Login));
        /// <summary>
        /// Trimmed extension from the last accepted login; CreateAccountConfig uses it in the
        /// account's SIP URI and as the digest user name.
        /// </summary>
        public static string loginExtension;
        /// <summary>
        /// Kept for the SIP account's credentials.
        /// </summary>
        public static string loginPassword;
        /// <summary>
        /// Bearer and refresh tokens of the PBX's web API, renewed by WebApi.
        /// </summary>
        public static string token;
        public static string refreshToken;
        private Label labelTitle;
        private Label labelExtension;
        private TextBox textBoxExtension;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Button buttonLogin;

        public Login()
        {
            InitializeComponent();
            Text = ConfigureProperties.appName;
            labelTitle.Text = ConfigureProperties.appName;
        }

        /// <summary>
        /// An empty extension or password is refused with a message. Otherwise the dashboard is
        /// shown, the SIP stack starts with it, and this form hides; closing the dashboard ends
        /// the program.
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            // An extension of only whitespace counts as empty, but the password only when it has
            // no characters, so a password of spaces passes and is kept untrimmed.
            if (string.IsNullOrWhiteSpace(textBoxExtension.Text) || string.IsNullOrEmpty(textBoxPassword.Text))
            {
                MessageBox.Show("Please enter the extension and the password.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            loginExtension = textBoxExtension.Text.Trim();
            loginPassword = textBoxPassword.Text;
            log.Info("Login with extension " + loginExtension);

            DashBoard dashBoard = new DashBoard();
            dashBoard.Show();
            TelephonyApplication.Start(dashBoard);
            Hide();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            labelTitle = new Label();
            labelExtension = new Label();
            textBoxExtension = new TextBox();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            buttonLogin = new Button();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelTitle.ForeColor = Color.White;
            labelTitle.Location = new Point(20, 20);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new Size(300, 40);
            labelTitle.TabIndex = 0;
            labelTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelExtension
            // 
            labelExtension.AutoSize = true;
            labelExtension.Font = new Font("Nirmala UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelExtension.ForeColor = Color.White;
            labelExtension.Location = new Point(20, 80);
            labelExtension.Name = "labelExtension";
            labelExtension.Size = new Size(70, 20);
            labelExtension.TabIndex = 1;
            labelExtension.Text = "Extension";
            // 
            // textBoxExtension
            // 
            textBoxExtension.Font = new Font("Nirmala UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxExtension.Location = new Point(120, 77);
            textBoxExtension.Name = "textBoxExtension";
            textBoxExtension.Size = new Size(200, 27);
            textBoxExtension.TabIndex = 2;
            // 
            // labelPassword
            // 
            labelPassword.AutoSize = true;
            labelPassword.Font = new Font("Nirmala UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPassword.ForeColor = Color.White;
            labelPassword.Location = new Point(20, 120);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(70, 20);
            labelPassword.TabIndex = 3;
            labelPassword.Text = "Password";
            // 
            // textBoxPassword
            // 
            textBoxPassword.Font = new Font("Nirmala UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBoxPassword.Location = new Point(120, 117);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new Size(200, 27);
            textBoxPassword.TabIndex = 4;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // buttonLogin
            // 
            buttonLogin.BackColor = Color.Green;
            buttonLogin.FlatStyle = FlatStyle.Flat;
            buttonLogin.Font = new Font("Nirmala UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            buttonLogin.ForeColor = Color.White;
            buttonLogin.Location = new Point(120, 160);
            buttonLogin.Name = "buttonLogin";
            buttonLogin.Size = new Size(200, 35);
            buttonLogin.TabIndex = 5;
            buttonLogin.Text = "Login";
            buttonLogin.UseVisualStyleBackColor = false;
            buttonLogin.Click += buttonLogin_Click;
            // 
            // Login
            // 
            AcceptButton = buttonLogin;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(64, 64, 64);
            ClientSize = new Size(344, 220);
            Controls.Add(labelTitle);
            Controls.Add(labelExtension);
            Controls.Add(textBoxExtension);
            Controls.Add(labelPassword);
            Controls.Add(textBoxPassword);
            Controls.Add(buttonLogin);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
