/*
 * Lets the user edit the shared dimension prefix and suffix settings held in zzbdimtool.dimad_set.
 * The constructor copies those settings into the controls and then works out which controls are
 * enabled. While the user edits, CheckedChanged handlers keep those enable states in line and keep
 * diameter/radius and all-positive/all-negative mutually exclusive. Every change to the number and
 * tolerance boxes is filtered by tebx_vlaue_check_if_number. OK writes every control back to
 * dimad_set and closes, Default resets dimad_set itself at once and reloads the controls from it,
 * and Cancel only closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace sydanix
{
    public partial class Form_dimad : Form
    {
        /// <summary>
        /// 字符串判断是否为数字
        /// </summary>
        /// <param name="tebx_vlaue"></param>
        /// <returns></returns>
        private static bool tebx_vlaue_check_if_number(string tebx_vlaue)
        {
            // Starts true so null or empty input counts as valid, which lets the TextChanged
            // handlers clear a box without the cleared text being rejected in turn.
            bool valu_IS =true;

            if (tebx_vlaue != "" && tebx_vlaue != null )
            {
                // Only digits and the decimal point are allowed, so a minus sign or a space fails.
                // Example: "12.5" finds every character and returns true, while "1a" stops at 'a'
                // with IndexOf -1 and returns false.
                string num = ".0123456789";
                foreach (char cc in tebx_vlaue)
                {
                    if (num.IndexOf(cc) == -1)
                    {
                        valu_IS = false;
                        break;
                    }else
                    {
                        valu_IS = true ;
                    }
                }
            }

            return valu_IS;
        }

        //从标注变量中初始化值
        private void set_value_from_dimad_var() 
        {
            // Setting Checked here fires the CheckedChanged handlers wired in InitializeComponent,
            // so loading also updates enable states and exclusions; if circle and arc are both
            // stored true, the arc handler clears circle.
            chb_circle.Checked = zzbdimtool.dimad_set.zzbdim_dimad_circle ;
            chb_arc.Checked = zzbdimtool.dimad_set.zzbdim_dimad_arc;
            chb_number.Checked = zzbdimtool.dimad_set.zzbdim_dimad_ifuse_number;
            // A null stored string leaves the box empty, and the TextChanged this raises passes
            // the numeric check.
            tebx_number.Text = zzbdimtool.dimad_set.zzbdim_dimad_number;
            chb_angle.Checked = zzbdimtool.dimad_set.zzbdim_dimad_angle;
            tebx_use1.Text = zzbdimtool.dimad_set.zzbdim_dimad_use1;
            tebx_use2.Text = zzbdimtool.dimad_set.zzbdim_dimad_use2;
            tebx_use3.Text = zzbdimtool.dimad_set.zzbdim_dimad_use3;
            tebx_use4.Text = zzbdimtool.dimad_set.zzbdim_dimad_use4;
            chb_dtol_top.Checked = zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top;
            tebx_dtol_top.Text = zzbdimtool.dimad_set.zzbdim_dimad_dtol_top;
            chb_dtol_down.Checked = zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down;
            tebx_dtol_down.Text = zzbdimtool.dimad_set.zzbdim_dimad_dtol_down;
            chb_dtol_z.Checked = zzbdimtool.dimad_set.zzbdim_dimad_dtol_z;
            chb_dtol_f.Checked = zzbdimtool.dimad_set.zzbdim_dimad_dtol_f;



            // rab_pre and rab_suf share groupBox1, so checking one clears the other; applied in
            // this order, suffix wins if both flags are true, and neither is checked if both are
            // false.
            rab_pre.Checked = zzbdimtool.dimad_set.zzbdim_dimad_pre;
            rab_suf.Checked = zzbdimtool.dimad_set.zzbdim_dimad_suf;
        }
        //构造函数初始化变量
        public Form_dimad()
        {
            // Must run before the values are loaded, because it creates the controls and wires the
            // handlers that loading triggers.
            InitializeComponent();
            //从标注变量中初始化值
            set_value_from_dimad_var() ;

            //没选择任何选项或公差将默认后缀
            if (rab_pre.Checked == false && rab_suf.Checked == false)
            {
                // Forces a mode so that exactly one radio button is checked; this fires
                // rab_suf_CheckedChanged, which also enables the angle checkbox.
                rab_suf.Checked = true ;
            }

            // Enable states are set again here straight from the radio state: prefix mode disables
            // the tolerance checkboxes, suffix mode disables diameter and radius.
            if (rab_suf.Checked == true)
            {
                chb_circle.Enabled = false;chb_arc.Enabled = false;
                chb_dtol_top.Enabled = true; chb_dtol_down.Enabled=true;
            }

            if (rab_pre.Checked == true)
            {
                chb_dtol_top.Enabled = false; chb_dtol_down.Enabled = false;
                chb_circle.Enabled = true; chb_arc.Enabled = true;
            }


            // The number box follows the stored flag, the same rule chb_number_CheckedChanged
            // applies later.
            if (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_number == false) tebx_number.Enabled = false;
            else tebx_number.Enabled=true ;


            //根据tebx_中的值激活ck_tebx_
            chb_dtol_top.Checked = zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top;
            // Each tolerance text box is editable only while its checkbox is on.
            if (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top == true) tebx_dtol_top.Enabled = true;
            else tebx_dtol_top.Enabled = false;

            chb_dtol_down.Checked  = zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down ;
            if (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down == true) tebx_dtol_down.Enabled = true;
            else tebx_dtol_down.Enabled = false;
            





            //激活或禁用相应checkbox
            if (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top == true || zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down == true)
            {
                // The sign options and the swap note are enabled only while at least one tolerance
                // is in use.
                chb_dtol_z.Enabled = true; chb_dtol_f.Enabled = true; txt_dtol_change.Enabled = true;
            }
            else
            {
                chb_dtol_z.Enabled = false; chb_dtol_f.Enabled = false; txt_dtol_change.Enabled = false;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btcancel_Click(object sender, EventArgs e)
        {
            // Closes without writing to dimad_set, so edits since the last OK or Default are
            // dropped.
            this.Close();
        }

        private void btok_Click(object sender, EventArgs e)
        {
            //将tebx_中的值存储到标注对象
            zzbdimtool.dimad_set.zzbdim_dimad_circle = chb_circle.Checked;
            // Values are copied whatever the Enabled state, so a disabled checkbox still saves its
            // Checked value.
            zzbdimtool.dimad_set.zzbdim_dimad_arc = chb_arc.Checked;
            zzbdimtool.dimad_set.zzbdim_dimad_ifuse_number =chb_number.Checked ;
            // The number and tolerance texts are trimmed, while the custom texts are stored
            // exactly as typed.
            zzbdimtool.dimad_set.zzbdim_dimad_number = tebx_number.Text.Trim() ;
            zzbdimtool.dimad_set.zzbdim_dimad_angle = chb_angle.Checked;
            zzbdimtool.dimad_set.zzbdim_dimad_use1 = tebx_use1.Text;
            zzbdimtool.dimad_set.zzbdim_dimad_use2 = tebx_use2.Text;
            zzbdimtool.dimad_set.zzbdim_dimad_use3 = tebx_use3.Text;
            zzbdimtool.dimad_set.zzbdim_dimad_use4 = tebx_use4.Text;
            zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top = chb_dtol_top.Checked;
            zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down = chb_dtol_down.Checked;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_top = tebx_dtol_top.Text.Trim();
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_down = tebx_dtol_down.Text.Trim();
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_z = chb_dtol_z.Checked ;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_f = chb_dtol_f.Checked ;


            // Both flags are saved; the shared group and the constructor's default leave exactly
            // one of them true.
            zzbdimtool.dimad_set.zzbdim_dimad_pre = rab_pre.Checked;
            zzbdimtool.dimad_set.zzbdim_dimad_suf = rab_suf.Checked;


            this.Close();
        }

        private void chb_pre_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pre_suf_grbx1_Enter(object sender, EventArgs e)
        {

        }

        private void rab_pre_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the button becomes checked; rab_suf_CheckedChanged re-enables the
            // controls when the user switches back. Disabled checkboxes keep their Checked values.
            if(rab_pre.Checked==true ) 
            {
                chb_dtol_top.Enabled = false; chb_dtol_down.Enabled = false;
                chb_angle.Enabled = false;
                chb_circle.Enabled = true; chb_arc.Enabled = true;

            }
        }

        private void rab_suf_CheckedChanged(object sender, EventArgs e)
        {
            if (rab_suf.Checked == true ) 
            {
                // Suffix mode disables diameter and radius but leaves their Checked values as they
                // were.
                chb_circle.Enabled = false; chb_arc.Enabled = false;
                chb_dtol_top.Enabled = true; chb_dtol_down.Enabled = true;
                chb_angle.Enabled = true;

            }
        }


        private void chb_dtol_top_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_dtol_top.Checked == true) tebx_dtol_top.Enabled = true;
            else tebx_dtol_top.Enabled = false;

            // Both tolerance handlers recompute from both checkboxes, so the order in which the
            // user toggles them does not matter.
            if (chb_dtol_top.Checked == true || chb_dtol_down.Checked == true)
            {
                chb_dtol_z.Enabled = true; chb_dtol_f.Enabled = true; txt_dtol_change.Enabled = true;
            }
            else
            {
                chb_dtol_z.Enabled = false; chb_dtol_f.Enabled = false; txt_dtol_change.Enabled = false;
            }
        }

        private void chb_dtol_down_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_dtol_down.Checked == true) tebx_dtol_down.Enabled = true;
            else tebx_dtol_down.Enabled = false;

            if (chb_dtol_top.Checked == true || chb_dtol_down.Checked == true)
            {
                chb_dtol_z.Enabled = true; chb_dtol_f.Enabled = true; txt_dtol_change.Enabled = true;
            }
            else
            {
                chb_dtol_z.Enabled = false; chb_dtol_f.Enabled = false; txt_dtol_change.Enabled = false;
            }
        }

        private void chb_number_CheckedChanged(object sender, EventArgs e)
        {
            // The text is kept when the box is disabled, and OK still saves it.
            if (chb_number.Checked == true) tebx_number.Enabled = true;
            else tebx_number.Enabled = false;
        }

        private void btm_defau_Click(object sender, EventArgs e)
        {
            //初始化标注变量
            zzbdimtool.dimad_set.zzbdim_dimad_circle = false;
            // Writes to the shared settings at once, so the defaults stay even if the dialog is
            // then cancelled. The pre and suf flags are not reset, so the reload keeps the current
            // mode.
            zzbdimtool.dimad_set.zzbdim_dimad_arc = false;
            zzbdimtool.dimad_set.zzbdim_dimad_ifuse_number = false;
            zzbdimtool.dimad_set.zzbdim_dimad_number = null;
            zzbdimtool.dimad_set.zzbdim_dimad_angle = false;
            zzbdimtool.dimad_set.zzbdim_dimad_use1 = null;
            zzbdimtool.dimad_set.zzbdim_dimad_use2 = null;
            zzbdimtool.dimad_set.zzbdim_dimad_use3 = null;
            zzbdimtool.dimad_set.zzbdim_dimad_use4 = null;
            zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top = false;
            zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down = false;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_top =null ;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_down = null;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_z = false;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_f = false;

            //根据标注变量设置控件
            set_value_from_dimad_var();
            // Moves focus to the suffix option after the reload.
            rab_suf.Select();

        }

        //tebx_key_press_check 判断TEXTBOX中是否为数字输入
        private void tebx_number_TextChanged(object sender, EventArgs e)
        {
            
            // Any invalid character clears the whole box, not just that character, and shows a
            // message. Clearing raises TextChanged again with empty text, which passes, so the
            // cycle ends.
            if ( tebx_vlaue_check_if_number(tebx_number.Text) == false)
            {
                tebx_number.Text = null;
                MessageBox.Show("值须为:小数点或数字字符!", "ztools外挂!");
            }
        }
        //上公差 
        private void tebx_dtol_top_TextChanged(object sender, EventArgs e)
        {
            // Same filter as the number box, applied to the upper tolerance.
            if (tebx_vlaue_check_if_number(tebx_dtol_top.Text) == false)
            {
                tebx_dtol_top.Text = null ;
                MessageBox.Show("值须为:小数点或数字字符!", "ztools外挂!");
            }
        }

        //下公差
        private void tebx_dtol_down_TextChanged(object sender, EventArgs e)
        {
            // Same filter, applied to the lower tolerance.
            if (tebx_vlaue_check_if_number(tebx_dtol_down.Text) == false)
            {
                tebx_dtol_down.Text = null;
                MessageBox.Show("值须为:小数点或数字字符!", "ztools外挂!");
            }
        }

        private void pre_suf_grbx2_Enter(object sender, EventArgs e)
        {

        }

        //直径判断
        private void chb_circle_CheckedChanged(object sender, EventArgs e)
        {
            // Diameter and radius exclude each other. Clearing chb_arc fires its handler, which
            // does nothing on uncheck, so the two handlers never bounce back and forth.
            if (chb_circle.Checked == true)
            {
                chb_arc.Checked = false ;
                chb_circle.Select();
            }
        }
        //半径判断
        private void chb_arc_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the diameter rule: checking radius clears diameter.
            if (chb_arc.Checked == true)
            {
                chb_circle.Checked = false;
                chb_arc.Select();
            }

        }
        //相同为正
        private void chb_dtol_z_CheckedChanged(object sender, EventArgs e)
        {
            // All-positive and all-negative exclude each other in the same way as diameter and
            // radius.
            if (chb_dtol_z.Checked == true) chb_dtol_f.Checked = false;
        }
        //相同为负
        private void chb_dtol_f_CheckedChanged(object sender, EventArgs e)
        {
            if (chb_dtol_f.Checked == true) chb_dtol_z.Checked = false;
        }






        
    }
}
