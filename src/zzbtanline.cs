/*
 * Adds an AutoCAD command that looks at each selected arc and, at each of its two endpoints, for a
 * line ending there whose extension touches the arc's full circle at a single point. When both
 * lines are found and their extensions cross, it draws two yellow lines covering the half of each
 * segment nearest the crossing point. tanline saves and switches off object snap and command echo,
 * and restores them afterwards. arc_towptline handles one arc, find_tan_li_at_arcpt picks the line
 * at one endpoint, and if_eqaul_2pt matches points within a tolerance.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;

[assembly:CommandClassAttribute(typeof(sydanix.zzbtanline))]

namespace sydanix
{
	public class zzbtanline
	{
		
		[CommandMethod("z-tl")]
		public static void tanline()
		{
			// These are read before anything changes so that finally can restore them even when a
			// later step throws.
			object osmode=Application.GetSystemVariable("osmode");
			object cmdecho = Application.GetSystemVariable("cmdecho");
			try
			{
				// A value of zero turns off running object snaps while the command runs.
				Application.SetSystemVariable("osmode", 0);
				Application.SetSystemVariable("cmdecho", 0);
				Transaction tran=Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();
				using(tran)
				{
					PromptSelectionResult sele_coll;
					sele_coll=Application.DocumentManager.MdiActiveDocument.Editor.GetSelection();
					if(sele_coll.Status==PromptStatus.OK)
					{
						foreach(SelectedObject obj in sele_coll.Value)
						{
							if(obj!=null)
							{
								Entity ent;
								ent=tran.GetObject(obj.ObjectId,OpenMode.ForWrite) as Entity;
								// Every selected entity is opened for write and passed on, and
								// arc_towptline ignores anything that is not an Arc.
								arc_towptline(ent);
							}
						}
					}
					// Commit also runs when the selection was cancelled, and in that case nothing
					// has been changed.
					tran.Commit();
				}
				
			}
			catch(System.Exception ex)
			{
				Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n"+ex.Message);
			}
			finally
			{
				if(osmode!=null)
					Application.SetSystemVariable("osmode",osmode);
				if(cmdecho!=null)
					Application.SetSystemVariable("cmdecho",cmdecho);
				Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\ntools write by jdoe; qq:123456789 ^_^!");
			}
		}
		
		/// <summary>
		/// Returns the first Line in the selection with an end within tolerance of arc_pt, provided
		/// that the line extended both ways meets the arc's full circle at exactly one point, as a
		/// tangent does. Returns null when no line qualifies or an error is caught.
		/// </summary>
		private static Line find_tan_li_at_arcpt(PromptSelectionResult sele_coll,Point3d arc_pt,Arc now_arc)
		{
			Line li=null;
			try
			{
				if(sele_coll.Value.Count>0)
				{
					Transaction tran=Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();
					using(tran)
					{
						Entity ent=null;
						Line line=null;
						Point3dCollection intersetPoints=new Point3dCollection();
						foreach(SelectedObject obj in sele_coll.Value )
						{
							ent=tran.GetObject(obj.ObjectId,OpenMode.ForRead) as Entity;
							if(ent is Line)
							{
								line=ent as Line;
								if(if_eqaul_2pt(line.StartPoint,arc_pt) | if_eqaul_2pt(line.EndPoint, arc_pt))
								{
									// The collection is cleared for each candidate so that points
									// found for an earlier line do not change the count.
									intersetPoints.Clear();
									line.IntersectWith(now_arc,Intersect.ExtendBoth,intersetPoints,0,0);
									if(intersetPoints.Count==1)
									{
										li=line;
										break;
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("find_arc_tan_line function error!\n");
			}
			return li;
		}
		
		private static void arc_towptline(Entity isarc)
		{
			try
			{
				if(isarc is Arc)
				{
					Transaction tran=Application.DocumentManager.MdiActiveDocument.Database.TransactionManager.StartTransaction();
					using(tran)
					{
						Arc arc=isarc as Arc;
						Point3d arc_spt=arc.StartPoint;
						// These corners bound a square 0.01 units across, centred on the start
						// point; for example, a start point of (3,4) gives (3.005,4.005) and
						// (2.995,3.995). Z is forced to 0.
						Point3d sp_p1=new Point3d(arc_spt.X+0.005,arc_spt.Y+0.005,0);
						Point3d sp_p2=new Point3d(arc_spt.X-0.005,arc_spt.Y-0.005,0);
						// Window selection takes UCS points, so the corners are converted from
						// world coordinates first.
						PromptSelectionResult sele_at_spt=Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(wcs_to_ucs(sp_p1),wcs_to_ucs(sp_p2));
							
						Point3d arc_ept=arc.EndPoint;
						Point3d ep_p1=new Point3d(arc_ept.X+0.005,arc_ept.Y+0.005,0);
						Point3d ep_p2=new Point3d(arc_ept.X-0.005,arc_ept.Y-0.005,0);
						PromptSelectionResult sele_at_ept=Application.DocumentManager.MdiActiveDocument.Editor.SelectCrossingWindow(wcs_to_ucs(ep_p1),wcs_to_ucs(ep_p2));
						
						// Both endpoints need something selected near them, otherwise the arc gets
						// no lines.
						if(sele_at_spt.Status==PromptStatus.OK && sele_at_ept.Status==PromptStatus.OK)
						{
							Line sline=find_tan_li_at_arcpt(sele_at_spt,arc_spt,arc);
							Line eline=find_tan_li_at_arcpt(sele_at_ept,arc_ept,arc);
							if(sline!=null & eline!=null)
							{
								Point3dCollection inter_pt=new Point3dCollection();
								sline.IntersectWith(eline,Intersect.ExtendBoth,inter_pt,0,0);
								// Parallel lines give no crossing point, so nothing is drawn; two
								// lines cross at most once, so the loop adds only one pair.
								if(inter_pt.Count==1)
								{
									BlockTable block_table=tran.GetObject(Application.DocumentManager.MdiActiveDocument.Database.BlockTableId,OpenMode.ForRead) as BlockTable;
									BlockTableRecord model_record=tran.GetObject(block_table[BlockTableRecord.ModelSpace],OpenMode.ForWrite) as BlockTableRecord;
									
									Line pt_s_line=null;
									Line pt_e_line=null;
									
									foreach(Point3d pt in inter_pt)
									{
										pt_s_line=new Line(arc_spt,pt);
										pt_e_line=new Line(arc_ept,pt);
										pt_s_line.SetDatabaseDefaults();
										pt_e_line.SetDatabaseDefaults();
										// Colour index 2 is yellow in the AutoCAD palette.
										pt_s_line.ColorIndex=2;
										pt_e_line.ColorIndex=2;
										// Scaling by 0.5 about pt keeps the end at pt and moves
										// the arc end to the midpoint: an arc end at (0,0) and pt
										// at (10,0) give a line from (5,0) to (10,0).
										pt_s_line.TransformBy(Matrix3d.Scaling(0.5,pt));
										pt_e_line.TransformBy(Matrix3d.Scaling(0.5,pt));
										// Each new line is appended to model space and then
										// registered with the transaction, so that the commit
										// saves it.
										model_record.AppendEntity(pt_s_line);
										model_record.AppendEntity(pt_e_line);
										tran.AddNewlyCreatedDBObject(pt_s_line,true);
										tran.AddNewlyCreatedDBObject(pt_e_line,true);
									}
								}
							}
						}
							
						tran.Commit();
					}
				}
			}
			catch
			{
				Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("line_tan_arc function error!\n");
			}
		}
		
		private static bool if_eqaul_2pt(Point3d pt1,Point3d pt2)
		{
			bool rt=false;
			try
			{
				// Points within 0.008 of each other count as equal, and a caught error returns
				// false.
				Tolerance to=new Tolerance(0.008,0.008);
				rt=pt1.IsEqualTo(pt2,to);
			}
			catch
			{
				Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("two_pt function error!\n");
			}
			return rt;
		}

		private static Point3d ucs_to_wcs(Point3d pt)
		{
			return pt.TransformBy(Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem);
		}
		
		private static Point3d wcs_to_ucs(Point3d pt)
		{
			// The inverse of the current UCS matrix maps world coordinates into the UCS.
			return pt.TransformBy(Application.DocumentManager.MdiActiveDocument.Editor.CurrentUserCoordinateSystem.Inverse());
		}
		
	}
}
