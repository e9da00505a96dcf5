/*
 * Adds prefix or suffix text to selected dimensions and leaders in the active drawing. The z-dimad
 * command can open a settings dialog first. It then builds the text from the static settings in
 * zzbdimtool.dimad_set through dimad_get_string_preorsuf, has the user select dimension and leader
 * objects, and rewrites their text inside one transaction. The settings are shared static fields,
 * so values left by the dialog or by dimad_var_iniset carry over between runs. Command echo is
 * switched off for the run and restored in the finally block on every exit path, early returns
 * included.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

[assembly:CommandClassAttribute(typeof(sydanix.zzbdimad))]

namespace sydanix
{
    public class zzbdimad
    {
        /// <summary>
        /// Creating an instance resets every shared setting to its default through
        /// dimad_var_iniset, so prefix mode is off and suffix mode is on until something changes
        /// them.
        /// </summary>
        public zzbdimad()
        {
            //dimset work
            dimad_var_iniset();
        }

        /// <summary>
        /// The steps run in order: optional dialog, build text, select objects, possibly rebuild
        /// and reselect, then edit in a transaction. Every early return still passes through the
        /// finally block.
        /// </summary>
        [CommandMethod("z-dimad")]
        public static void dimad()
        {
            Document cadapp = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Editor ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            // Saved so the finally block can put back the user's value after it is forced to 0 for
            // this run.
            object cmdecho = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("cmdecho");
            Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("cmdecho", 0);
            try
            {

                //变量设置
                PromptKeywordOptions pko = new PromptKeywordOptions("");
                pko.Message = "\n是否设置前后缀内容?<set/not set>";
                pko.Keywords.Add("S");
                pko.Keywords.Add("N");
                // AllowNone lets the user just press Enter. StringResult is then not "S", so the
                // dialog is skipped and the settings already stored are used.
                pko.AllowNone = true;
                PromptResult pr = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetKeywords(pko);
                if (pr.StringResult == "S")
                {
                    //打开窗口获取参数，检查窗口输入参数合法性
                    Form_dimad form_dimad_s = new Form_dimad();
                    // The dialog is modal, so the settings read below are the ones left once it
                    // closes.
                    Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog(form_dimad_s);
                }
                bool if_change_dtol = false;
                // The first build keeps the stored tolerance order. It also clears and refills
                // dimad_set.messg, which the lines below print.
                string messg_preorsuf = zzbdimad.dimad_get_string_preorsuf(if_change_dtol);
                if (messg_preorsuf == null || messg_preorsuf == "")
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n前后缀内容为空,命令中断!");
                    return;
                }
                // With both modes set, only the prefix label is printed, even though messg then
                // also holds the suffix parts.
                if (zzbdimtool.dimad_set.zzbdim_dimad_pre) ed.WriteMessage("\n前缀:" + zzbdimtool.dimad_set.messg);
                else if (zzbdimtool.dimad_set.zzbdim_dimad_suf) ed.WriteMessage("\n后缀:" + zzbdimtool.dimad_set.messg);


                //选择标注
                PromptSelectionOptions PS_SET = new PromptSelectionOptions();
                PS_SET.MessageForAdding = "\n请选择标注或引线标注:";

                // DXF group 0 is the object type. The comma list admits dimensions of any kind and
                // leaders.
                SelectionFilter filter_select = new SelectionFilter(new TypedValue[] { new TypedValue(0, "dimension,leader") });

                PromptSelectionResult prslt = ed.GetSelection(PS_SET, filter_select);
                ed.WriteMessage(prslt.Status.ToString());
                // Cancel and other statuses end the command. An Error status goes on, and its
                // Value is checked below.
                if (prslt.Status != PromptStatus.OK && prslt.Status != PromptStatus.Error) return;

                //如果使用修改公差值，重新设置前后后缀并且重新选择对象

                if (prslt.Value == null && (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down || zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top))
                {
                    if_change_dtol = true;
                    messg_preorsuf = zzbdimad.dimad_get_string_preorsuf(if_change_dtol);
                    if (messg_preorsuf == null || messg_preorsuf == "")
                    {
                        Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n前后缀内容为空,命令中断!");
                        return;
                    }
                    if (zzbdimtool.dimad_set.zzbdim_dimad_pre) ed.WriteMessage("\n前缀:" + zzbdimtool.dimad_set.messg);
                    else if (zzbdimtool.dimad_set.zzbdim_dimad_suf) ed.WriteMessage("\n后缀:" + zzbdimtool.dimad_set.messg);
                    prslt = ed.GetSelection(PS_SET, filter_select);
                    //Status = 5100（返回事务处理时），Status = -5001（不返回时）选择对象事件为Cancel
                    if (prslt.Status != PromptStatus.OK && prslt.Value == null) return;
                }
                // With no objects there is nothing to edit, so the transaction is never started.
                if (prslt.Value == null) return;
                // All edits share one transaction. A failure on any object returns before Commit,
                // so disposing the transaction also discards edits already made to earlier
                // objects.
                using (Transaction mytrans = cadapp.TransactionManager.StartTransaction())
                {
                    foreach (SelectedObject sobj in prslt.Value)
                    {
                        // Each object is opened for read and upgraded to write only when it is a
                        // dimension or leader.
                        Entity etity = mytrans.GetObject(sobj.ObjectId, OpenMode.ForRead) as Entity;
                        if (etity is Dimension)
                        {
                            try
                            {
                                Dimension dim = etity as Dimension;
                                dim.UpgradeOpen();
                                // <> stands for the measured value, so a suffix such as "(3x)"
                                // gives "<>(3x)". The prefix assignment runs second, so with both
                                // modes set the dimension ends up in prefix form only.
                                if (zzbdimtool.dimad_set.zzbdim_dimad_suf) dim.DimensionText = "<>" + messg_preorsuf; //后缀
                                if (zzbdimtool.dimad_set.zzbdim_dimad_pre) dim.DimensionText = messg_preorsuf + "<>"; //前缀
                            }
                            catch
                            {
                                ed.WriteMessage("\ndimension error!");
                                return;
                            }

                        }
                        if (etity is Leader)
                        {
                            try
                            {
                                Leader leader = etity as Leader;
                                leader.UpgradeOpen();
                                // The leader's text lives in a separate annotation object. If that
                                // object is missing or is not MText, the cast yields null, the
                                // next line throws, and the catch reports the error and abandons
                                // the transaction.
                                MText text_leader = mytrans.GetObject(leader.Annotation, OpenMode.ForWrite) as MText;
                                ed.WriteMessage(text_leader.Contents);
                                // The string is joined to the existing contents, so running the
                                // command twice adds it twice. Unlike dimensions, both lines can
                                // apply here, so with both modes set the string lands at both
                                // ends.
                                if (zzbdimtool.dimad_set.zzbdim_dimad_suf) text_leader.Contents = text_leader.Contents + messg_preorsuf; //后缀
                                if (zzbdimtool.dimad_set.zzbdim_dimad_pre) text_leader.Contents = messg_preorsuf + text_leader.Contents; //前缀        
                            }
                            catch
                            {
                                ed.WriteMessage("\nthe leader dim error!");
                                return;
                            }
                        }
                    }
                    // Reached only after every selected object was edited without an exception.
                    mytrans.Commit();
                }

            }
            catch (System.Exception ex)
            {
                // Any other exception only has its message printed; it is not rethrown.
                ed.WriteMessage("\n" + ex.Message);
            }
            finally
            {
                // Restores the command echo value saved at the start, whichever path ended the
                // command.
                Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("cmdecho", cmdecho);
                ed.WriteMessage("\nztools write by author; qq:000000000 ^_^!");
            }
        }
        #region check if is number
        //纯浮点数检查
        private static bool dimad_tebx_vlaue_check_if_number(string tebx_vlaue)
        {
            // Returns true unless a character other than a digit or '.' appears. Null or empty
            // counts as a number, and only the characters are checked, so "1.2.3" passes while
            // "-1" fails.
            bool if_number = true;

            if (tebx_vlaue != null && tebx_vlaue != "")
            {
                string numbers = ".0123456789";
                foreach (char elemnt in tebx_vlaue)
                {
                    if (numbers.IndexOf(elemnt) == -1)
                    {
                        if_number = false; break;
                    }
                }
            }
            return if_number;
        }
        //检测是否包含正负号
        private static bool dimad_if_inclu_zfhao(string dtol)
        {
            // The break sits outside the if, so only the first character is examined: "+0.1" gives
            // true, "0.1+" gives false, and null or empty gives false.
            bool if_zfhao = false;
            if (dtol != null && dtol != "")
            {
                string zfhao = "+-";
                foreach (char elemnt in dtol)
                {
                    if (zfhao.IndexOf(elemnt) != -1) if_zfhao = true;
                    break;
                }
            }
            return if_zfhao;
        }
        #endregion
        #region 函数———>变量初始化，获取相应的标注内容

        //变量初始化所有规则都不应用
        private static void dimad_var_iniset()
        {
            // Defaults are no symbols, no quantity, no custom texts and no tolerances. The output
            // mode is set last below.
            zzbdimtool.dimad_set.zzbdim_dimad_circle = false;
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
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_top = null;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_down = null;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_z = false;
            zzbdimtool.dimad_set.zzbdim_dimad_dtol_f = false;

            // Suffix, not prefix, is the default output mode.
            zzbdimtool.dimad_set.zzbdim_dimad_pre = false;
            zzbdimtool.dimad_set.zzbdim_dimad_suf = true;
        }

        //如果只有单边公差，补齐另一边，避免出现“null”，默认都为“0”
        private static void dimad_get_dtol_vlaue()
        {
            // Acts only when at least one tolerance is enabled; otherwise the stored values are
            // left untouched.
            if (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down || zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top)
            {
                string top_dtol = null;
                string down_dtol = null;
                if (zzbdimtool.dimad_set.zzbdim_dimad_dtol_top != null && zzbdimtool.dimad_set.zzbdim_dimad_dtol_top != "") top_dtol = zzbdimtool.dimad_set.zzbdim_dimad_dtol_top;
                if (zzbdimtool.dimad_set.zzbdim_dimad_dtol_down != null && zzbdimtool.dimad_set.zzbdim_dimad_dtol_down != "") down_dtol = zzbdimtool.dimad_set.zzbdim_dimad_dtol_down;
                // If both values are empty, both stay null, which later skips the tolerance text.
                // If one is given, the other becomes "0": top "0.02" with an empty bottom gives
                // "0.02" and "0".
                if (top_dtol == null && down_dtol == null)
                {
                }
                else
                {
                    if (top_dtol == null) top_dtol = "0";
                    if (down_dtol == null) down_dtol = "0";
                }
                // Writes back into the shared settings, so a filled-in "0" stays for later runs
                // and empty strings become null.
                zzbdimtool.dimad_set.zzbdim_dimad_dtol_top = top_dtol;
                zzbdimtool.dimad_set.zzbdim_dimad_dtol_down = down_dtol;
            }
        }

        //根据判定是前缀和后缀，获取相应的标注文字
        private static string dimad_get_string_preorsuf(bool if_change_dtol)
        {
            string return_mesg = null;    //如果使用了默认的公差，同zzbdim_dimad_dtol_top、zzbdim_dimad_dtol_down，
            //如果在设定中新修改修改公差，那么设定过的公差在修改结束后转移给zzbdim_dimad_dtol_top/zzbdim_dimad_dtol_down
            //messg用来显示
            zzbdimtool.dimad_set.messg = null;

            // Prefix parts are prepended one at a time, so the last one applied ends up first.
            // With circle set, quantity "2", use1 "A" and use2 "B", the text grows "%%C", "2-%%C",
            // "(A)2-%%C", "(B)(A)2-%%C". Joining to the initial null acts as joining to an empty
            // string.
            if (zzbdimtool.dimad_set.zzbdim_dimad_pre)
            {
                // The diameter code %%C and the R sign are added only when suffix mode is off.
                if (zzbdimtool.dimad_set.zzbdim_dimad_circle && !zzbdimtool.dimad_set.zzbdim_dimad_suf) return_mesg = "%%C" + return_mesg;
                if (zzbdimtool.dimad_set.zzbdim_dimad_arc && !zzbdimtool.dimad_set.zzbdim_dimad_suf) return_mesg = "R" + return_mesg;
                if (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_number && zzbdimtool.dimad_set.zzbdim_dimad_number != null && zzbdimtool.dimad_set.zzbdim_dimad_number != "")
                {
                    return_mesg = zzbdimtool.dimad_set.zzbdim_dimad_number + "-" + return_mesg;
                }
                if (zzbdimtool.dimad_set.zzbdim_dimad_use1 != null && zzbdimtool.dimad_set.zzbdim_dimad_use1 != "") return_mesg = "(" + zzbdimtool.dimad_set.zzbdim_dimad_use1 + ")" + return_mesg;
                if (zzbdimtool.dimad_set.zzbdim_dimad_use2 != null && zzbdimtool.dimad_set.zzbdim_dimad_use2 != "") return_mesg = "(" + zzbdimtool.dimad_set.zzbdim_dimad_use2 + ")" + return_mesg;
                if (zzbdimtool.dimad_set.zzbdim_dimad_use3 != null && zzbdimtool.dimad_set.zzbdim_dimad_use3 != "") return_mesg = "(" + zzbdimtool.dimad_set.zzbdim_dimad_use3 + ")" + return_mesg;
                if (zzbdimtool.dimad_set.zzbdim_dimad_use4 != null && zzbdimtool.dimad_set.zzbdim_dimad_use4 != "") return_mesg = "(" + zzbdimtool.dimad_set.zzbdim_dimad_use4 + ")" + return_mesg;
                zzbdimtool.dimad_set.messg = return_mesg;
            }

            // Suffix parts are appended after any prefix text already built, so with both modes on
            // the result holds both.
            if (zzbdimtool.dimad_set.zzbdim_dimad_suf)
            {
                if (zzbdimtool.dimad_set.zzbdim_dimad_angle)
                {
                    // %%D is the AutoCAD degree code.
                    return_mesg = return_mesg + "%%D";
                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + return_mesg;
                }
                // Normalizes the stored tolerances first and changes the shared fields. The check
                // below therefore sees either both values or neither.
                zzbdimad.dimad_get_dtol_vlaue();
                if ((zzbdimtool.dimad_set.zzbdim_dimad_dtol_top != null && zzbdimtool.dimad_set.zzbdim_dimad_dtol_down != null) && (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_top || zzbdimtool.dimad_set.zzbdim_dimad_ifuse_dtol_down))
                {
                    string dtol_top = zzbdimtool.dimad_set.zzbdim_dimad_dtol_top;
                    string dtol_down = zzbdimtool.dimad_set.zzbdim_dimad_dtol_down;

                    // Equal values give a single plus-minus form: both "0.1" gives "%%P0.1".
                    if (dtol_top == dtol_down)//dtol数据检查，同上同下公差
                    {
                        if (dtol_top != null && dtol_down != null)
                        {
                            return_mesg = return_mesg + "%%P" + dtol_top;
                            zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + "%%P" + dtol_top;
                        }
                    }
                    else//不同上下公差
                    {//+正负 -正负
                        // Sign rules: z puts "+" on both values, f puts "-" on both, and neither
                        // gives "+" on top and "-" below. if_change_dtol swaps which stored value
                        // goes on top. When z and f are both set, both blocks run and the signs
                        // stack.
                        if (zzbdimtool.dimad_set.zzbdim_dimad_dtol_z || zzbdimtool.dimad_set.zzbdim_dimad_dtol_f)//如果设置界面勾选了正或者负公差
                        {//都没有，两个true，都有，都是false，没有就原始数据输入
                            //如果设置界面勾选了正，允许输入正负值或者正值
                            if (zzbdimtool.dimad_set.zzbdim_dimad_dtol_z)
                            {
                                if (if_change_dtol)
                                {
                                    string wapmy = dtol_top;
                                    dtol_top = "+" + dtol_down;
                                    dtol_down = "+" + wapmy;
                                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + dtol_top + ";" + dtol_down;//(+dtol_down,+dtol_top)
                                }
                                else
                                {
                                    dtol_top = "+" + dtol_top;
                                    dtol_down = "+" + dtol_down;
                                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + dtol_top + ";" + dtol_down;//(+dtol_top,+dtol_down)
                                }
                            }
                            if (zzbdimtool.dimad_set.zzbdim_dimad_dtol_f)//如果设置界面勾选了负，允许输入正负值或者负值
                            {
                                if (if_change_dtol)
                                {
                                    string wapmy = dtol_top;
                                    dtol_top = "-" + dtol_down;
                                    dtol_down = "-" + wapmy;
                                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + dtol_top + ";" + dtol_down;//(-dtol_down,-dtol_top) 
                                }
                                else
                                {
                                    dtol_top = "-" + dtol_top;
                                    dtol_down = "-" + dtol_down;
                                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + dtol_top + ";" + dtol_down;//(-dtol_top -dtol_down)                            
                                }
                            }
                        }
                        else//如果设置界面没有勾选，允许输入整数、正负值或者负值
                        {
                            // With top "0.1" and bottom "0.05", the normal order gives "+0.1" over
                            // "-0.05", and if_change_dtol gives "+0.05" over "-0.1".
                            if (if_change_dtol)
                            {
                                string wapmy = dtol_top;
                                dtol_top = "+" + dtol_down;
                                dtol_down = "-" + wapmy;
                                zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + dtol_top + ";" + dtol_down;//(+dtol_down -dtol_top)
                            }
                            else
                            {
                                dtol_top = "+" + dtol_top;
                                dtol_down = "-" + dtol_down;
                                zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + dtol_top + ";" + dtol_down;//(+dtol_top -dtol_down)
                            }
                        }
                        if (dtol_top != null && dtol_down != null)
                        {
                            // This is MText stacked text at 0.56 times the height, so
                            // "{\H0.56x;\S+0.1^-0.05;}" shows the two tolerances one above the
                            // other. messg gets the plain "top;bottom" form instead.
                            return_mesg = return_mesg + "{\\H0.56x;\\S" + dtol_top + "^" + dtol_down + ";}";
                        }
                    }
                }
                // A quantity of "3" appends "(3x)"; in prefix mode the same field gives "3-"
                // instead.
                if (zzbdimtool.dimad_set.zzbdim_dimad_ifuse_number && zzbdimtool.dimad_set.zzbdim_dimad_number != null && zzbdimtool.dimad_set.zzbdim_dimad_number != "")
                {
                    return_mesg = return_mesg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_number + "x)";
                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_number + "x)";
                }
                // Custom texts are appended from use1 to use4, each in brackets, so "A" and "B"
                // give "(A)(B)", the reverse of the prefix order.
                if (zzbdimtool.dimad_set.zzbdim_dimad_use1 != null && zzbdimtool.dimad_set.zzbdim_dimad_use1 != "")
                {
                    return_mesg = return_mesg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use1 + ")";
                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use1 + ")";
                }
                if (zzbdimtool.dimad_set.zzbdim_dimad_use2 != null && zzbdimtool.dimad_set.zzbdim_dimad_use2 != "")
                {
                    return_mesg = return_mesg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use2 + ")";
                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use2 + ")";
                }
                if (zzbdimtool.dimad_set.zzbdim_dimad_use3 != null && zzbdimtool.dimad_set.zzbdim_dimad_use3 != "")
                {
                    return_mesg = return_mesg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use3 + ")";
                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use3 + ")";
                }
                if (zzbdimtool.dimad_set.zzbdim_dimad_use4 != null && zzbdimtool.dimad_set.zzbdim_dimad_use4 != "")
                {
                    return_mesg = return_mesg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use4 + ")";
                    zzbdimtool.dimad_set.messg = zzbdimtool.dimad_set.messg + "(" + zzbdimtool.dimad_set.zzbdim_dimad_use4 + ")";
                }
            }
            // Returns null when no part applied, and the caller treats null or empty as nothing to
            // add and stops.
            return return_mesg;
        }
        #endregion
    }

}
