/*
 * Runs a registration window that fades in, collects eight entries and writes one new row into
 * either the Faculty or the Student table of a SQL Server database. Each field's Click handler
 * highlights that field, returns every other field to white and shows only that field's clear
 * button. KeyPress handlers limit which characters the name, department, designation and card
 * boxes accept. The register button checks the entries in a fixed order, then scans the chosen
 * table for a matching card or username before inserting. The card string given to the constructor
 * is kept in textBox1 and later decides which window the back icon opens.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace RFID
{
    public partial class Register : Form
    {
        /// <summary>
        /// Takes a card string that is stored, not validated; an empty string makes the back icon
        /// return to Admin, and any other value returns to ClientControl with that same string.
        /// </summary>
        public Register(string card)
        {
            InitializeComponent();
            // InitializeComponent must run first because textBox1 is created there; the value is
            // shown in the small gray box near the top edge.
            textBox1.Text = card;
        }
        private void Register_Load(object sender, EventArgs e)
        {
            // All eight clear buttons start hidden; a field's Click handler later shows only its
            // own button, so at most one is visible at a time.
            btn_name.Hide();
            btn_dept.Hide();
            btn_rank.Hide();
            btn_email.Hide();
            btn_username.Hide();
            btn_password.Hide();
            btn_cnfpass.Hide();
            btn_card.Hide();
        }

        /// <summary>
        /// The designer starts the form at Opacity 0 with this timer enabled at a 20 ms interval,
        /// so adding 0.05 per tick takes about 20 ticks, roughly 400 ms, to reach full opacity.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Form.Opacity clamps values above 1 to 1, so a sum that overshoots becomes exactly 1
            // and this test stops the timer on the following tick.
            if (Opacity == 1)
            {
                timer1.Stop();
            }
            // This still runs on the tick that stops the timer; at 1 the clamp keeps the value
            // unchanged.
            this.Opacity+=(0.05);
        }

        private void pic_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Chooses the return window from the card string saved by the constructor: empty means
        /// Admin, anything else means ClientControl with that string.
        /// </summary>
        private void pic_back_Click(object sender, EventArgs e)
        {
            if (textBox1.Text=="")
            {
                // This window is hidden and closed before the next one opens as a modal dialog, so
                // the two never appear together on screen.
                this.Hide();
                Admin ad = new Admin();
                this.Close();
                ad.ShowDialog();

            }
            else
            {
                this.Hide();
                ClientControl ad = new ClientControl(textBox1.Text);
                this.Close();
                ad.ShowDialog();
            }
           
        }

        /// <summary>
        /// Together with checkbox2_CheckedChanged this makes the two boxes exclusive: checking one
        /// unchecks the other, while unchecking one leaves the other alone, so both may end up
        /// unchecked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // Setting this raises checkbox2_CheckedChanged, which does nothing because it only
                // acts when its box becomes checked, so the two handlers do not loop.
                checkbox2.Checked=false;
            }
        }

        private void checkbox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkbox2.Checked)
            {
                checkBox1.Checked = false;
            }
        }
        /// <summary>
        /// Runs the checks as a chain of if/else branches, showing one message at the first
        /// failure: all fields non-empty, password equals confirmation, card length at least 4, a
        /// role chosen, no duplicate in the chosen table, and only then the insert.
        /// </summary>
        private void btn_register_Click(object sender, EventArgs e)
        {
            // Only an empty box fails here; a box that still holds its starting text, for example
            // Name or Card ID, counts as filled and passes.
            if (txt_card.Text == "" || txt_username.Text == "" || txt_password.Text == ""
                || txt_name.Text == "" || txt_department.Text == "" || txt_rank.Text == "" 
                || txt_email.Text == "" || txt_confirmpass.Text == "")
            {
                MessageBox.Show("\t  PLEASE FILL ALL THE ENTRIES!  \t");
            }
            else
            {
                // The comparison is exact and case-sensitive, so "Abc1" and "abc1" count as
                // different.
                if (txt_password.Text != txt_confirmpass.Text)
                {
                    MessageBox.Show("\t  PASSWORD DOES NOT MATCH!  \t");
                }
                else
                {
                    // Example: a card of "123" has length 3, so the message is shown and the card
                    // box is cleared; "1234" passes on to the role check.
                    if (txt_card.TextLength < 4)
                    {
                        MessageBox.Show("\t Password should contain atleast 4 digits! \t");
                        txt_card.Clear();
                    }
                    else
                    {
                        
                        // checkBox1 starts checked in the designer, so this branch is taken unless
                        // the user unchecks it without checking the other box.
                        if (checkBox1.Checked || checkbox2.Checked==true)
                        {
                            SqlConnection con = new SqlConnection("Data Source=sqlhost.example;Initial Catalog=DAA;Integrated Security=True");
                            // valid1 covers the Faculty scan and valid2 the Student scan; each
                            // starts true and is set false by any matching row, and only the flag
                            // of the chosen table decides the insert.
                            bool valid1 = true, valid2 = true;
                            con.Open();
                            if (checkBox1.Checked)
                            {
                                // Reads every Faculty row and compares in C# rather than filtering
                                // in SQL, so the cost grows with the size of the table.
                                string qry1 = "Select * from Faculty";
                                SqlCommand cm1 = new SqlCommand(qry1, con);
                                SqlDataReader sr1 = cm1.ExecuteReader();
                                while (sr1.Read())
                                {

                                    // Each matching row shows its own message, so a card and a
                                    // username both taken, or taken on several rows, can produce
                                    // several message boxes in a row.
                                    if (txt_card.Text == sr1["CardID"].ToString())
                                    {
                                        valid1 = false;
                                        MessageBox.Show("\t  This CardID Already Exist among Faculty!  \t");
                                    }

                                    if (txt_username.Text == sr1["F_Username"].ToString())
                                    {
                                        valid1 = false;
                                        MessageBox.Show("\t  This Username Already Exist among Faculty!  \t");
                                    }
                                }
                                // The reader must be closed before the same connection runs
                                // another command, because a SqlConnection without multiple active
                                // result sets allows only one open reader.
                                sr1.Close();
                            }
                            // Since the two boxes are kept exclusive, at most one of the two table
                            // scans runs on a given click.
                            if (checkbox2.Checked)
                            {
                                string qry1 = "Select * from Student";
                                SqlCommand cm1 = new SqlCommand(qry1, con);
                                SqlDataReader sr1 = cm1.ExecuteReader();
                                while (sr1.Read())
                                {

                                    if (txt_card.Text == sr1["CardID"].ToString())
                                    {
                                        valid2 = false;
                                        MessageBox.Show("\t  This CardID Already Exist among Students!  \t");
                                    }

                                    // Students are checked against the S_Username column, Faculty
                                    // against F_Username; the card is compared against CardID in
                                    // both tables.
                                    if (txt_username.Text == sr1["S_Username"].ToString())
                                {
                                        valid2 = false;
                                        MessageBox.Show("\t  This Username Already Exist among Students!  \t");
                                    }
                                }
                                sr1.Close();
                            }
                            // The insert target follows checkBox1 alone: checked means Faculty,
                            // otherwise Student, which by the earlier check means checkbox2 was
                            // checked.
                            if (checkBox1.Checked)
                            {
                                // When a duplicate was found nothing is inserted and no further
                                // message is shown beyond those from the scan.
                                if (valid1 == true)
                                {
                                    // Values are bound through named parameters, so the typed text
                                    // goes to the server as data, not as part of the SQL text.
                                    string str = "INSERT INTO Faculty(CardID, F_Username, F_Password, Name, Department, Designation, Email) VALUES (@card, @username, @password, @name, @department, @designation, @email)";
                                    SqlCommand cmd1 = new SqlCommand(str, con);
                                    cmd1.Parameters.AddWithValue("@card", txt_card.Text);
                                    cmd1.Parameters.AddWithValue("@username", txt_username.Text);
                                    cmd1.Parameters.AddWithValue("@password", txt_password.Text);
                                    cmd1.Parameters.AddWithValue("@name", txt_name.Text);
                                    cmd1.Parameters.AddWithValue("@department", txt_department.Text);
                                    cmd1.Parameters.AddWithValue("@designation", txt_rank.Text);
                                    cmd1.Parameters.AddWithValue("@email", txt_email.Text);
                                    cmd1.ExecuteNonQuery();
                                    MessageBox.Show("\n Faculty Memeber Added Successfully! \t");
                                    // A second Close below runs on the same connection;
                                    // SqlConnection allows Close on an already closed connection.
                                    con.Close();    
                                }
                            }
                            else
                            {
                                // Student rows use the same seven values as Faculty rows, only the
                                // username and password column names differ.
                                if (valid2 == true)
                                {
                                    string qry = "INSERT INTO Student(CardID, S_Username, S_Password, Name, Department, Designation, Email) VALUES (@card, @username, @password, @name, @department, @designation, @email)";
                                    SqlCommand cmd = new SqlCommand(qry, con);
                                    cmd.Parameters.AddWithValue("@card", txt_card.Text);
                                    cmd.Parameters.AddWithValue("@username", txt_username.Text);
                                    cmd.Parameters.AddWithValue("@password", txt_password.Text);
                                    cmd.Parameters.AddWithValue("@name", txt_name.Text);
                                    cmd.Parameters.AddWithValue("@department", txt_department.Text);
                                    cmd.Parameters.AddWithValue("@designation", txt_rank.Text);
                                    cmd.Parameters.AddWithValue("@email", txt_email.Text);
                                    cmd.ExecuteNonQuery();
                                    MessageBox.Show("\t  Student Added Successfully  \t");
                                    con.Close();
                                }   
                            }      
                            // Reached on every path through the role branch, including when a
                            // duplicate stopped the insert, so the connection opened above is
                            // closed in each case.
                            con.Close();
                        }
                        else
                        {
                            MessageBox.Show("\t Please Choose a Box \t ");
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Runs on every change, so typing an eleventh character shows the message and empties the
        /// box.
        /// </summary>
        private void txt_card_TextChanged(object sender, EventArgs e)
        {
            if (txt_card.TextLength > 10)
            {
                MessageBox.Show("\t Password Should not be more than 10 Digits! \t");
                // Clear raises TextChanged again, but with a length of 0 the test fails, so the
                // handler does not repeat.
                txt_card.Clear();
            }
        }
        /// <summary>
        /// Each of the eight field Click handlers follows this pattern: show its own clear button
        /// and hide the other seven, give its icon, underline and text the accent color (78, 184,
        /// 206) with the _b image, and reset every other field to white with its _w image.
        /// </summary>
        private void txt_name_Click(object sender, EventArgs e)
        {
            btn_name.Show();
            btn_dept.Hide();
            btn_rank.Hide();
            btn_email.Hide();
            btn_username.Hide();
            btn_password.Hide();
            btn_cnfpass.Hide();
            btn_card.Hide();


            // The accent color here matches the Register button's background set in the designer.
            pic_name.BackgroundImage = RFID.Properties.Resources.User2_b;
            panel_name.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_name.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            panel_department.BackColor = Color.White;
            txt_department.ForeColor = Color.White;

            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            panel_rank.BackColor = Color.White;
            txt_rank.ForeColor = Color.White;

            pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            panel_email.BackColor = Color.White;
            txt_email.ForeColor = Color.White;

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            panel_username.BackColor = Color.White;
            txt_username.ForeColor = Color.White;

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            panel_password.BackColor = Color.White;
            txt_password.ForeColor = Color.White;

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            panel_confirmpass.BackColor = Color.White;
            txt_confirmpass.ForeColor = Color.White;

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            panel_card.BackColor = Color.White;
            txt_card.ForeColor = Color.White;
        }

        private void txt_department_Click(object sender, EventArgs e)
        {
            btn_name.Hide();
            btn_dept.Show();
            btn_rank.Hide();
            btn_email.Hide();
            btn_username.Hide();
            btn_password.Hide();
            btn_cnfpass.Hide();
            btn_card.Hide();


            pic_department.BackgroundImage = RFID.Properties.Resources.building_b;
            panel_department.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_department.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            panel_name.BackColor = Color.White;
            txt_name.ForeColor = Color.White;

            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            panel_rank.BackColor = Color.White;
            txt_rank.ForeColor = Color.White;

            pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            panel_email.BackColor = Color.White;
            txt_email.ForeColor = Color.White;

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            panel_username.BackColor = Color.White;
            txt_username.ForeColor = Color.White;

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            panel_password.BackColor = Color.White;
            txt_password.ForeColor = Color.White;

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            panel_confirmpass.BackColor = Color.White;
            txt_confirmpass.ForeColor = Color.White;

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            panel_card.BackColor = Color.White;
            txt_card.ForeColor = Color.White;
        }

        private void txt_rank_Click(object sender, EventArgs e)
        {
            btn_name.Hide();
            btn_dept.Hide();
            btn_rank.Show();
            btn_email.Hide();
            btn_username.Hide();
            btn_password.Hide();
            btn_cnfpass.Hide();
            btn_card.Hide();


            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_b;
            panel_rank.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_rank.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            panel_name.BackColor = Color.White;
            txt_name.ForeColor = Color.White;

            pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            panel_department.BackColor = Color.White;
            txt_department.ForeColor = Color.White;

            pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            panel_email.BackColor = Color.White;
            txt_email.ForeColor = Color.White;

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            panel_username.BackColor = Color.White;
            txt_username.ForeColor = Color.White;

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            panel_password.BackColor = Color.White;
            txt_password.ForeColor = Color.White;

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            panel_confirmpass.BackColor = Color.White;
            txt_confirmpass.ForeColor = Color.White;

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            panel_card.BackColor = Color.White;
            txt_card.ForeColor = Color.White;
        }

        private void txt_email_Click(object sender, EventArgs e)
        {
            btn_name.Hide();
            btn_dept.Hide();
            btn_rank.Hide();
            btn_email.Show();
            btn_username.Hide();
            btn_password.Hide();
            btn_cnfpass.Hide();
            btn_card.Hide();
            pic_email.BackgroundImage = RFID.Properties.Resources.Email_b;
            panel_email.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_email.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            panel_name.BackColor = Color.White;
            txt_name.ForeColor = Color.White;

            pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            panel_department.BackColor = Color.White;
            txt_department.ForeColor = Color.White;

            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            panel_rank.BackColor = Color.White;
            txt_rank.ForeColor = Color.White;

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            panel_username.BackColor = Color.White;
            txt_username.ForeColor = Color.White;

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            panel_password.BackColor = Color.White;
            txt_password.ForeColor = Color.White;

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            panel_confirmpass.BackColor = Color.White;
            txt_confirmpass.ForeColor = Color.White;

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            panel_card.BackColor = Color.White;
            txt_card.ForeColor = Color.White;
        }

        private void txt_username_Click(object sender, EventArgs e)
        {
            btn_name.Hide();
            btn_dept.Hide();
            btn_rank.Hide();
            btn_email.Hide();
            btn_username.Show();
            btn_password.Hide();
            btn_cnfpass.Hide();
            btn_card.Hide();

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_b;
            panel_username.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_username.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            panel_name.BackColor = Color.White;
            txt_name.ForeColor = Color.White;

            pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            panel_department.BackColor = Color.White;
            txt_department.ForeColor = Color.White;

            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            panel_rank.BackColor = Color.White;
            txt_rank.ForeColor = Color.White;

            pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            panel_email.BackColor = Color.White;
            txt_email.ForeColor = Color.White;

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            panel_password.BackColor = Color.White;
            txt_password.ForeColor = Color.White;

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            panel_confirmpass.BackColor = Color.White;
            txt_confirmpass.ForeColor = Color.White;

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            panel_card.BackColor = Color.White;
            txt_card.ForeColor = Color.White;
        }

        private void txt_password_Click(object sender, EventArgs e)
        {
            btn_name.Hide();
            btn_dept.Hide();
            btn_rank.Hide();
            btn_email.Hide();
            btn_username.Hide();
            btn_password.Show();
            btn_cnfpass.Hide();
            btn_card.Hide();

            // The password box masks its text only after it has been clicked once; until then its
            // text is shown as typed.
            txt_password.PasswordChar='*';

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_b;
            panel_password.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_password.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            panel_name.BackColor = Color.White;
            txt_name.ForeColor = Color.White;

            pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            panel_department.BackColor = Color.White;
            txt_department.ForeColor = Color.White;

            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            panel_rank.BackColor = Color.White;
            txt_rank.ForeColor = Color.White;

            pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            panel_email.BackColor = Color.White;
            txt_email.ForeColor = Color.White;

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            panel_username.BackColor = Color.White;
            txt_username.ForeColor = Color.White;

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            panel_confirmpass.BackColor = Color.White;
            txt_confirmpass.ForeColor = Color.White;

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            panel_card.BackColor = Color.White;
            txt_card.ForeColor = Color.White;
        }

        private void txt_confirmpass_Click(object sender, EventArgs e)
        {
            btn_name.Hide();
            btn_dept.Hide();
            btn_rank.Hide();
            btn_email.Hide();
            btn_username.Hide();
            btn_password.Hide();
            btn_cnfpass.Show();
            btn_card.Hide();

            // Same masking rule as the password box: set here on first click, never reset
            // elsewhere in this form.
            txt_confirmpass.PasswordChar='*';

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_b;
            panel_confirmpass.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_confirmpass.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            panel_name.BackColor = Color.White;
            txt_name.ForeColor = Color.White;

            pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            panel_department.BackColor = Color.White;
            txt_department.ForeColor = Color.White;

            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            panel_rank.BackColor = Color.White;
            txt_rank.ForeColor = Color.White;

            pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            panel_email.BackColor = Color.White;
            txt_email.ForeColor = Color.White;

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            panel_username.BackColor = Color.White;
            txt_username.ForeColor = Color.White;

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            panel_password.BackColor = Color.White;
            txt_password.ForeColor = Color.White;

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_w;
            panel_card.BackColor = Color.White;
            txt_card.ForeColor = Color.White;
        }

        private void txt_cardid_Click(object sender, EventArgs e)
        {
            btn_name.Hide();
            btn_dept.Hide();
            btn_rank.Hide();
            btn_email.Hide();
            btn_username.Hide();
            btn_password.Hide();
            btn_cnfpass.Hide();
            btn_card.Show();

            // Clicking the card box always clears it, including a value already typed, so the card
            // must be entered again after any click on this box.
            txt_card.Clear();

            pic_card.BackgroundImage = RFID.Properties.Resources.Card_b;
            panel_card.BackColor = System.Drawing.Color.FromArgb(78, 184, 206);
            txt_card.ForeColor = System.Drawing.Color.FromArgb(78, 184, 206);

            pic_name.BackgroundImage = RFID.Properties.Resources.User_w;
            panel_name.BackColor = Color.White;
            txt_name.ForeColor = Color.White;

            pic_department.BackgroundImage = RFID.Properties.Resources.building_w;
            panel_department.BackColor = Color.White;
            txt_department.ForeColor = Color.White;

            pic_rank.BackgroundImage = RFID.Properties.Resources.Star_w;
            panel_rank.BackColor = Color.White;
            txt_rank.ForeColor = Color.White;

            pic_email.BackgroundImage = RFID.Properties.Resources.Email_w;
            panel_email.BackColor = Color.White;
            txt_email.ForeColor = Color.White;

            pic_username.BackgroundImage = RFID.Properties.Resources.Plane_w;
            panel_username.BackColor = Color.White;
            txt_username.ForeColor = Color.White;

            pic_password.BackgroundImage = RFID.Properties.Resources.Eye_w;
            panel_password.BackColor = Color.White;
            txt_password.ForeColor = Color.White;

            pic_confirmpass.BackgroundImage = RFID.Properties.Resources.Closedeye_w;
            panel_confirmpass.BackColor = Color.White;
            txt_confirmpass.ForeColor = Color.White;
        }

        /// <summary>
        /// Each clear button empties its own field and moves focus back to it; the button itself
        /// only becomes visible through that field's Click handler.
        /// </summary>
        private void btn_name_Click(object sender, EventArgs e)
        {
            txt_name.Clear();
            txt_name.Focus();
        }

        private void btn_dept_Click(object sender, EventArgs e)
        {
            txt_department.Clear();
            txt_department.Focus();
        }

        private void btn_rank_Click(object sender, EventArgs e)
        {
            txt_rank.Clear();
            txt_rank.Focus();
        }

        private void btn_email_Click(object sender, EventArgs e)
        {
            txt_email.Clear();
            txt_email.Focus();
        }

        private void btn_username_Click(object sender, EventArgs e)
        {
            txt_username.Clear();
            txt_username.Focus();
        }

        private void btn_password_Click(object sender, EventArgs e)
        {
            txt_password.Clear();
            txt_password.Focus();
        }

        private void btn_cnfpass_Click(object sender, EventArgs e)
        {
            txt_confirmpass.Clear();
            txt_confirmpass.Focus();
        }

        private void btn_card_Click(object sender, EventArgs e)
        {
            txt_card.Clear();
            txt_card.Focus();
        }

        /// <summary>
        /// Allows letters plus backspace (8), period (46), Enter (13) and space (32); any other key
        /// is marked handled and never reaches the box, so digits and most symbols cannot be typed.
        /// </summary>
        private void txt_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            var key = e.KeyChar;
            // Char.IsLetter also accepts letters outside the ASCII range, such as accented
            // characters.
            if (!Char.IsLetter(key) && key != 8 && key != 46 && key != 13 && key!=32)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the name field: letters, backspace, period, Enter and space only.
        /// </summary>
        private void txt_department_KeyPress(object sender, KeyPressEventArgs e)
        {
            var key = e.KeyChar;
            if (!Char.IsLetter(key) && key != 8 && key != 46 && key != 13 && key!=32)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as the name field, applied to the designation box.
        /// </summary>
        private void txt_rank_KeyPress(object sender, KeyPressEventArgs e)
        {
            var key = e.KeyChar;
            if (!Char.IsLetter(key) && key != 8 && key != 46 && key != 13 && key!=32)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows digits plus backspace (8), period (46) and Enter (13); unlike the text fields,
        /// space is blocked, and together with txt_card_TextChanged this limits the card to at most
        /// 10 accepted characters.
        /// </summary>
        private void txt_card_KeyPress(object sender, KeyPressEventArgs e)
        {
            var key = e.KeyChar;
            // Char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
            if (!Char.IsDigit(key) && key != 8 && key != 46 && key != 13)
            {
                e.Handled = true;
            }
        }
    }
}
