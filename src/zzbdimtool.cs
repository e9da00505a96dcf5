/*
 * Holds the settings of the dimension-text command as static fields of a nested struct, so every
 * reader and writer sees the same values for as long as the code stays loaded. zzbdimad resets
 * them, reads them to build text, and rewrites the tolerance and display fields while it does so.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;

namespace sydanix
{
    public class zzbdimtool
    {
        public struct dimad_set
        {
            public static bool zzbdim_dimad_circle;//是否添加直径符号
            public static bool zzbdim_dimad_arc;//是否添加R符号
            public static bool zzbdim_dimad_ifuse_number;//是否使用数量
            public static string zzbdim_dimad_number;//数量值
            public static bool zzbdim_dimad_angle;//是否添加角度符号
            public static string zzbdim_dimad_use1;//自定义前后缀1
            public static string zzbdim_dimad_use2;
            public static string zzbdim_dimad_use3;
            public static string zzbdim_dimad_use4;

            public static bool zzbdim_dimad_ifuse_dtol_top;//是否启用上公差
            public static bool zzbdim_dimad_ifuse_dtol_down;//是否启用下公差
            public static string zzbdim_dimad_dtol_top;//上公差值
            public static string zzbdim_dimad_dtol_down;//下公差值
            public static bool zzbdim_dimad_dtol_z;//公差为正数
            public static bool zzbdim_dimad_dtol_f;//公差为负数

            public static bool zzbdim_dimad_pre;//是否前缀
            public static bool zzbdim_dimad_suf;//后缀

            /// <summary>
            /// Display copy of the built text. Each text build resets it to null and fills it
            /// again, and the command prints it.
            /// </summary>
            public static string messg;
        }
    }
}
