using System;
using System.Windows.Forms;

namespace RFID
{
    partial class Register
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Register));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_department = new System.Windows.Forms.Panel();
            this.txt_department = new System.Windows.Forms.TextBox();
            this.panel_name = new System.Windows.Forms.Panel();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.panel_email = new System.Windows.Forms.Panel();
            this.txt_email = new System.Windows.Forms.TextBox();
            this.panel_rank = new System.Windows.Forms.Panel();
            this.txt_rank = new System.Windows.Forms.TextBox();
            this.btn_register = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel_confirmpass = new System.Windows.Forms.Panel();
            this.txt_confirmpass = new System.Windows.Forms.TextBox();
            this.panel_password = new System.Windows.Forms.Panel();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.panel_username = new System.Windows.Forms.Panel();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.panel_card = new System.Windows.Forms.Panel();
            this.txt_card = new System.Windows.Forms.TextBox();
            this.pic_card = new System.Windows.Forms.PictureBox();
            this.pic_confirmpass = new System.Windows.Forms.PictureBox();
            this.pic_password = new System.Windows.Forms.PictureBox();
            this.pic_username = new System.Windows.Forms.PictureBox();
            this.pic_email = new System.Windows.Forms.PictureBox();
            this.pic_rank = new System.Windows.Forms.PictureBox();
            this.pic_department = new System.Windows.Forms.PictureBox();
            this.pic_name = new System.Windows.Forms.PictureBox();
            this.pic_back = new System.Windows.Forms.PictureBox();
            this.pic_close = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txt_register = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkbox2 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_username = new System.Windows.Forms.Button();
            this.btn_password = new System.Windows.Forms.Button();
            this.btn_cnfpass = new System.Windows.Forms.Button();
            this.btn_card = new System.Windows.Forms.Button();
            this.btn_rank = new System.Windows.Forms.Button();
            this.btn_dept = new System.Windows.Forms.Button();
            this.btn_name = new System.Windows.Forms.Button();
            this.btn_email = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pic_card)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_confirmpass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_password)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_username)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_rank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_department)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_department
            // 
            this.panel_department.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_department.Location = new System.Drawing.Point(104, 431);
            this.panel_department.Name = "panel_department";
            this.panel_department.Size = new System.Drawing.Size(289, 1);
            this.panel_department.TabIndex = 18;
            // 
            // txt_department
            // 
            this.txt_department.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_department.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_department.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_department.ForeColor = System.Drawing.Color.Gray;
            this.txt_department.Location = new System.Drawing.Point(148, 387);
            this.txt_department.Multiline = true;
            this.txt_department.Name = "txt_department";
            this.txt_department.Size = new System.Drawing.Size(216, 33);
            this.txt_department.TabIndex = 17;
            this.txt_department.Text = "Department";
            this.txt_department.Click += new System.EventHandler(this.txt_department_Click);
            this.txt_department.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_department_KeyPress);
            // 
            // panel_name
            // 
            this.panel_name.BackColor = System.Drawing.Color.White;
            this.panel_name.ForeColor = System.Drawing.Color.Transparent;
            this.panel_name.Location = new System.Drawing.Point(104, 334);
            this.panel_name.Name = "panel_name";
            this.panel_name.Size = new System.Drawing.Size(289, 1);
            this.panel_name.TabIndex = 15;
            // 
            // txt_name
            // 
            this.txt_name.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_name.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_name.ForeColor = System.Drawing.Color.Gray;
            this.txt_name.Location = new System.Drawing.Point(148, 290);
            this.txt_name.Multiline = true;
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(216, 33);
            this.txt_name.TabIndex = 14;
            this.txt_name.Text = "Name";
            this.txt_name.Click += new System.EventHandler(this.txt_name_Click);
            this.txt_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_name_KeyPress);
            // 
            // panel_email
            // 
            this.panel_email.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_email.Location = new System.Drawing.Point(104, 636);
            this.panel_email.Name = "panel_email";
            this.panel_email.Size = new System.Drawing.Size(289, 1);
            this.panel_email.TabIndex = 24;
            // 
            // txt_email
            // 
            this.txt_email.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_email.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_email.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_email.ForeColor = System.Drawing.Color.Gray;
            this.txt_email.Location = new System.Drawing.Point(148, 592);
            this.txt_email.Multiline = true;
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(216, 33);
            this.txt_email.TabIndex = 23;
            this.txt_email.Text = "Email";
            this.txt_email.Click += new System.EventHandler(this.txt_email_Click);
            // 
            // panel_rank
            // 
            this.panel_rank.BackColor = System.Drawing.Color.White;
            this.panel_rank.ForeColor = System.Drawing.Color.Transparent;
            this.panel_rank.Location = new System.Drawing.Point(104, 533);
            this.panel_rank.Name = "panel_rank";
            this.panel_rank.Size = new System.Drawing.Size(289, 1);
            this.panel_rank.TabIndex = 21;
            // 
            // txt_rank
            // 
            this.txt_rank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_rank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_rank.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_rank.ForeColor = System.Drawing.Color.Gray;
            this.txt_rank.Location = new System.Drawing.Point(148, 489);
            this.txt_rank.Multiline = true;
            this.txt_rank.Name = "txt_rank";
            this.txt_rank.Size = new System.Drawing.Size(216, 33);
            this.txt_rank.TabIndex = 20;
            this.txt_rank.Text = "Designation";
            this.txt_rank.Click += new System.EventHandler(this.txt_rank_Click);
            this.txt_rank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_rank_KeyPress);
            // 
            // btn_register
            // 
            this.btn_register.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(184)))), ((int)(((byte)(206)))));
            this.btn_register.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_register.Font = new System.Drawing.Font("Cambria", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_register.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.btn_register.Location = new System.Drawing.Point(356, 811);
            this.btn_register.Name = "btn_register";
            this.btn_register.Size = new System.Drawing.Size(289, 55);
            this.btn_register.TabIndex = 26;
            this.btn_register.Text = "Register";
            this.btn_register.UseVisualStyleBackColor = false;
            this.btn_register.Click += new System.EventHandler(this.btn_register_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(184)))), ((int)(((byte)(206)))));
            this.panel3.Location = new System.Drawing.Point(490, 334);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 259);
            this.panel3.TabIndex = 27;
            // 
            // panel_confirmpass
            // 
            this.panel_confirmpass.BackColor = System.Drawing.Color.White;
            this.panel_confirmpass.ForeColor = System.Drawing.Color.Transparent;
            this.panel_confirmpass.Location = new System.Drawing.Point(611, 533);
            this.panel_confirmpass.Name = "panel_confirmpass";
            this.panel_confirmpass.Size = new System.Drawing.Size(289, 1);
            this.panel_confirmpass.TabIndex = 35;
            // 
            // txt_confirmpass
            // 
            this.txt_confirmpass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_confirmpass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_confirmpass.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_confirmpass.ForeColor = System.Drawing.Color.Gray;
            this.txt_confirmpass.Location = new System.Drawing.Point(655, 489);
            this.txt_confirmpass.Multiline = true;
            this.txt_confirmpass.Name = "txt_confirmpass";
            this.txt_confirmpass.Size = new System.Drawing.Size(216, 33);
            this.txt_confirmpass.TabIndex = 34;
            this.txt_confirmpass.Text = "Confirm Password";
            this.txt_confirmpass.Click += new System.EventHandler(this.txt_confirmpass_Click);
            // 
            // panel_password
            // 
            this.panel_password.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_password.Location = new System.Drawing.Point(611, 431);
            this.panel_password.Name = "panel_password";
            this.panel_password.Size = new System.Drawing.Size(289, 1);
            this.panel_password.TabIndex = 32;
            // 
            // txt_password
            // 
            this.txt_password.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_password.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_password.ForeColor = System.Drawing.Color.Gray;
            this.txt_password.Location = new System.Drawing.Point(655, 387);
            this.txt_password.Multiline = true;
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(216, 33);
            this.txt_password.TabIndex = 31;
            this.txt_password.Text = "Password";
            this.txt_password.Click += new System.EventHandler(this.txt_password_Click);
            // 
            // panel_username
            // 
            this.panel_username.BackColor = System.Drawing.Color.White;
            this.panel_username.ForeColor = System.Drawing.Color.Transparent;
            this.panel_username.Location = new System.Drawing.Point(611, 334);
            this.panel_username.Name = "panel_username";
            this.panel_username.Size = new System.Drawing.Size(289, 1);
            this.panel_username.TabIndex = 29;
            // 
            // txt_username
            // 
            this.txt_username.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_username.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_username.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_username.ForeColor = System.Drawing.Color.Gray;
            this.txt_username.Location = new System.Drawing.Point(655, 290);
            this.txt_username.Multiline = true;
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(216, 33);
            this.txt_username.TabIndex = 28;
            this.txt_username.Text = "Username";
            this.txt_username.Click += new System.EventHandler(this.txt_username_Click);
            // 
            // panel_card
            // 
            this.panel_card.BackColor = System.Drawing.Color.White;
            this.panel_card.ForeColor = System.Drawing.Color.Transparent;
            this.panel_card.Location = new System.Drawing.Point(611, 636);
            this.panel_card.Name = "panel_card";
            this.panel_card.Size = new System.Drawing.Size(289, 1);
            this.panel_card.TabIndex = 38;
            // 
            // txt_card
            // 
            this.txt_card.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_card.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_card.Font = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_card.ForeColor = System.Drawing.Color.Gray;
            this.txt_card.Location = new System.Drawing.Point(655, 592);
            this.txt_card.Name = "txt_card";
            this.txt_card.Size = new System.Drawing.Size(216, 31);
            this.txt_card.TabIndex = 37;
            this.txt_card.Text = "Card ID";
            this.txt_card.Click += new System.EventHandler(this.txt_cardid_Click);
            this.txt_card.TextChanged += new System.EventHandler(this.txt_card_TextChanged);
            this.txt_card.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_card_KeyPress);
            // 
            // pic_card
            // 
            this.pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            this.pic_card.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_card.Location = new System.Drawing.Point(611, 581);
            this.pic_card.Name = "pic_card";
            this.pic_card.Size = new System.Drawing.Size(38, 47);
            this.pic_card.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_card.TabIndex = 39;
            this.pic_card.TabStop = false;
            // 
            // pic_confirmpass
            // 
            this.pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            this.pic_confirmpass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_confirmpass.Location = new System.Drawing.Point(611, 478);
            this.pic_confirmpass.Name = "pic_confirmpass";
            this.pic_confirmpass.Size = new System.Drawing.Size(38, 47);
            this.pic_confirmpass.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_confirmpass.TabIndex = 36;
            this.pic_confirmpass.TabStop = false;
            // 
            // pic_password
            // 
            this.pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            this.pic_password.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_password.Location = new System.Drawing.Point(611, 376);
            this.pic_password.Name = "pic_password";
            this.pic_password.Size = new System.Drawing.Size(38, 47);
            this.pic_password.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_password.TabIndex = 33;
            this.pic_password.TabStop = false;
            // 
            // pic_username
            // 
            this.pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            this.pic_username.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_username.Location = new System.Drawing.Point(611, 279);
            this.pic_username.Name = "pic_username";
            this.pic_username.Size = new System.Drawing.Size(38, 47);
            this.pic_username.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_username.TabIndex = 30;
            this.pic_username.TabStop = false;
            // 
            // pic_email
            // 
            this.pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            this.pic_email.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_email.Location = new System.Drawing.Point(104, 581);
            this.pic_email.Name = "pic_email";
            this.pic_email.Size = new System.Drawing.Size(38, 47);
            this.pic_email.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_email.TabIndex = 25;
            this.pic_email.TabStop = false;
            // 
            // pic_rank
            // 
            this.pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            this.pic_rank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_rank.Location = new System.Drawing.Point(104, 478);
            this.pic_rank.Name = "pic_rank";
            this.pic_rank.Size = new System.Drawing.Size(38, 47);
            this.pic_rank.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_rank.TabIndex = 22;
            this.pic_rank.TabStop = false;
            // 
            // pic_department
            // 
            this.pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            this.pic_department.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_department.Location = new System.Drawing.Point(104, 376);
            this.pic_department.Name = "pic_department";
            this.pic_department.Size = new System.Drawing.Size(38, 47);
            this.pic_department.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_department.TabIndex = 19;
            this.pic_department.TabStop = false;
            // 
            // pic_name
            // 
            this.pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            this.pic_name.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_name.Location = new System.Drawing.Point(104, 279);
            this.pic_name.Name = "pic_name";
            this.pic_name.Size = new System.Drawing.Size(38, 47);
            this.pic_name.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_name.TabIndex = 16;
            this.pic_name.TabStop = false;
            // 
            // pic_back
            // 
            this.pic_back.BackgroundImage = RFID.Properties.Resources.Back_w;
            this.pic_back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_back.Location = new System.Drawing.Point(12, 12);
            this.pic_back.Name = "pic_back";
            this.pic_back.Size = new System.Drawing.Size(30, 30);
            this.pic_back.TabIndex = 9;
            this.pic_back.TabStop = false;
            this.pic_back.Click += new System.EventHandler(this.pic_back_Click);
            // 
            // pic_close
            // 
            this.pic_close.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.pic_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_close.Location = new System.Drawing.Point(963, 12);
            this.pic_close.Name = "pic_close";
            this.pic_close.Size = new System.Drawing.Size(25, 25);
            this.pic_close.TabIndex = 8;
            this.pic_close.TabStop = false;
            this.pic_close.Click += new System.EventHandler(this.pic_close_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = RFID.Properties.Resources.Logo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(421, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(158, 174);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // txt_register
            // 
            this.txt_register.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.txt_register.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_register.Font = new System.Drawing.Font("Segoe UI", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_register.ForeColor = System.Drawing.Color.White;
            this.txt_register.Location = new System.Drawing.Point(436, 674);
            this.txt_register.Multiline = true;
            this.txt_register.Name = "txt_register";
            this.txt_register.Size = new System.Drawing.Size(104, 23);
            this.txt_register.TabIndex = 42;
            this.txt_register.Text = "Register As";
            this.txt_register.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBox1.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(407, 733);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(62, 38);
            this.checkBox1.TabIndex = 41;
            this.checkBox1.Text = "Faculty";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkbox2
            // 
            this.checkbox2.AutoSize = true;
            this.checkbox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.checkbox2.CheckAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkbox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkbox2.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox2.ForeColor = System.Drawing.Color.White;
            this.checkbox2.Location = new System.Drawing.Point(510, 733);
            this.checkbox2.Name = "checkbox2";
            this.checkbox2.Size = new System.Drawing.Size(66, 38);
            this.checkbox2.TabIndex = 40;
            this.checkbox2.Text = "Student";
            this.checkbox2.UseVisualStyleBackColor = true;
            this.checkbox2.CheckedChanged += new System.EventHandler(this.checkbox2_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(436, 703);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(104, 1);
            this.panel1.TabIndex = 43;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.Gray;
            this.textBox1.Location = new System.Drawing.Point(459, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(67, 20);
            this.textBox1.TabIndex = 44;
            // 
            // btn_username
            // 
            this.btn_username.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_username.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_username.FlatAppearance.BorderSize = 0;
            this.btn_username.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_username.Location = new System.Drawing.Point(877, 305);
            this.btn_username.Name = "btn_username";
            this.btn_username.Size = new System.Drawing.Size(23, 17);
            this.btn_username.TabIndex = 54;
            this.btn_username.UseVisualStyleBackColor = true;
            this.btn_username.Click += new System.EventHandler(this.btn_username_Click);
            // 
            // btn_password
            // 
            this.btn_password.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_password.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_password.FlatAppearance.BorderSize = 0;
            this.btn_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_password.Location = new System.Drawing.Point(877, 402);
            this.btn_password.Name = "btn_password";
            this.btn_password.Size = new System.Drawing.Size(23, 17);
            this.btn_password.TabIndex = 55;
            this.btn_password.UseVisualStyleBackColor = true;
            this.btn_password.Click += new System.EventHandler(this.btn_password_Click);
            // 
            // btn_cnfpass
            // 
            this.btn_cnfpass.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_cnfpass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_cnfpass.FlatAppearance.BorderSize = 0;
            this.btn_cnfpass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cnfpass.Location = new System.Drawing.Point(877, 504);
            this.btn_cnfpass.Name = "btn_cnfpass";
            this.btn_cnfpass.Size = new System.Drawing.Size(23, 17);
            this.btn_cnfpass.TabIndex = 56;
            this.btn_cnfpass.UseVisualStyleBackColor = true;
            this.btn_cnfpass.Click += new System.EventHandler(this.btn_cnfpass_Click);
            // 
            // btn_card
            // 
            this.btn_card.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_card.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_card.FlatAppearance.BorderSize = 0;
            this.btn_card.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_card.Location = new System.Drawing.Point(877, 607);
            this.btn_card.Name = "btn_card";
            this.btn_card.Size = new System.Drawing.Size(23, 17);
            this.btn_card.TabIndex = 57;
            this.btn_card.UseVisualStyleBackColor = true;
            this.btn_card.Click += new System.EventHandler(this.btn_card_Click);
            // 
            // btn_rank
            // 
            this.btn_rank.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_rank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_rank.FlatAppearance.BorderSize = 0;
            this.btn_rank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_rank.Location = new System.Drawing.Point(370, 504);
            this.btn_rank.Name = "btn_rank";
            this.btn_rank.Size = new System.Drawing.Size(23, 17);
            this.btn_rank.TabIndex = 58;
            this.btn_rank.UseVisualStyleBackColor = true;
            this.btn_rank.Click += new System.EventHandler(this.btn_rank_Click);
            // 
            // btn_dept
            // 
            this.btn_dept.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_dept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_dept.FlatAppearance.BorderSize = 0;
            this.btn_dept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_dept.Location = new System.Drawing.Point(370, 402);
            this.btn_dept.Name = "btn_dept";
            this.btn_dept.Size = new System.Drawing.Size(23, 17);
            this.btn_dept.TabIndex = 59;
            this.btn_dept.UseVisualStyleBackColor = true;
            this.btn_dept.Click += new System.EventHandler(this.btn_dept_Click);
            // 
            // btn_name
            // 
            this.btn_name.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_name.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_name.FlatAppearance.BorderSize = 0;
            this.btn_name.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_name.Location = new System.Drawing.Point(370, 305);
            this.btn_name.Name = "btn_name";
            this.btn_name.Size = new System.Drawing.Size(23, 17);
            this.btn_name.TabIndex = 60;
            this.btn_name.UseVisualStyleBackColor = true;
            this.btn_name.Click += new System.EventHandler(this.btn_name_Click);
            // 
            // btn_email
            // 
            this.btn_email.BackgroundImage = RFID.Properties.Resources.Cross__W_;
            this.btn_email.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_email.FlatAppearance.BorderSize = 0;
            this.btn_email.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_email.Location = new System.Drawing.Point(370, 607);
            this.btn_email.Name = "btn_email";
            this.btn_email.Size = new System.Drawing.Size(23, 17);
            this.btn_email.TabIndex = 61;
            this.btn_email.UseVisualStyleBackColor = true;
            this.btn_email.Click += new System.EventHandler(this.btn_email_Click);
            // 
            // Register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(31)))), ((int)(((byte)(43)))));
            this.ClientSize = new System.Drawing.Size(1000, 900);
            this.Controls.Add(this.btn_email);
            this.Controls.Add(this.btn_name);
            this.Controls.Add(this.btn_dept);
            this.Controls.Add(this.btn_rank);
            this.Controls.Add(this.btn_card);
            this.Controls.Add(this.btn_cnfpass);
            this.Controls.Add(this.btn_password);
            this.Controls.Add(this.btn_username);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txt_register);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkbox2);
            this.Controls.Add(this.pic_card);
            this.Controls.Add(this.panel_card);
            this.Controls.Add(this.txt_card);
            this.Controls.Add(this.pic_confirmpass);
            this.Controls.Add(this.panel_confirmpass);
            this.Controls.Add(this.txt_confirmpass);
            this.Controls.Add(this.pic_password);
            this.Controls.Add(this.panel_password);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.pic_username);
            this.Controls.Add(this.panel_username);
            this.Controls.Add(this.txt_username);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btn_register);
            this.Controls.Add(this.pic_email);
            this.Controls.Add(this.panel_email);
            this.Controls.Add(this.txt_email);
            this.Controls.Add(this.pic_rank);
            this.Controls.Add(this.panel_rank);
            this.Controls.Add(this.txt_rank);
            this.Controls.Add(this.pic_department);
            this.Controls.Add(this.panel_department);
            this.Controls.Add(this.txt_department);
            this.Controls.Add(this.pic_name);
            this.Controls.Add(this.panel_name);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.pic_back);
            this.Controls.Add(this.pic_close);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Register";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.Load += new System.EventHandler(this.Register_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_card)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_confirmpass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_password)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_username)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_rank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_department)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pic_back;
        private System.Windows.Forms.PictureBox pic_close;
        private System.Windows.Forms.PictureBox pictureBox1;
        private PictureBox pic_department;
        private Panel panel_department;
        private TextBox txt_department;
        public PictureBox pic_name;
        private Panel panel_name;
        private TextBox txt_name;
        private PictureBox pic_email;
        private Panel panel_email;
        private TextBox txt_email;
        public PictureBox pic_rank;
        private Panel panel_rank;
        private TextBox txt_rank;
        private Button btn_register;
        private Panel panel3;
        public PictureBox pic_confirmpass;
        private Panel panel_confirmpass;
        private TextBox txt_confirmpass;
        private PictureBox pic_password;
        private Panel panel_password;
        private TextBox txt_password;
        public PictureBox pic_username;
        private Panel panel_username;
        private TextBox txt_username;
        public PictureBox pic_card;
        private Panel panel_card;
        private TextBox txt_card;
        private TextBox txt_register;
        private CheckBox checkBox1;
        private CheckBox checkbox2;
        private Panel panel1;
        private TextBox textBox1;
        private Button btn_username;
        private Button btn_password;
        private Button btn_cnfpass;
        private Button btn_card;
        private Button btn_rank;
        private Button btn_dept;
        private Button btn_name;
        private Button btn_email;
    }
}
