/*
 * Adds a plugin menu command that asks for mortise size, tool diameter and board position, then
 * draws into the active drawing. InitPlugin must run first: it stores the UI in the static field
 * that the click handler later uses to reach the active view. The handler fills the mortise
 * rectangle with a grid of tool-sized circles, then adds the rectangle and lines marking the board
 * edges.
 */
using System;
using CamBam.CAD;
using CamBam.Geom;
using CamBam.UI;
using System.Windows.Forms;
using CamBam;

namespace Mortaise
{
	public class Mortaise2D
	{
		protected static CamBamUI _ui;
		
		/// <summary>
		/// Stores the UI reference before wiring the menu item, because the click handler reads it
		/// from the static field.
		/// </summary>
		public static void InitPlugin(CamBamUI ui)
		{
			//save the plugin's reference
			_ui = ui;
			//add some UI elements to the application
			System.Windows.Forms.ToolStripMenuItem mi =
				new ToolStripMenuItem();
			mi.Text = "Preparation 2D D'une Mortaise";
			mi.Click += new EventHandler(DrawMortaise_Click);
			ui.Menus.mnuPlugins.DropDownItems.Add(mi);
		}
		
		private static void DrawMortaise_Click(object sender, EventArgs e)
		{
			double mLargeur = 0;
			mLargeur = Convert.ToDouble(ThisApplication.PromptForValue("Largeur de la mortaise","Génération mortaise",mLargeur.GetType()));
			double mLongueur = 0 ;
			mLongueur = Convert.ToDouble(ThisApplication.PromptForValue("Longueur de la mortaise","Génération mortaise",mLongueur.GetType()));
			double mOutil = 0 ;
			mOutil = Convert.ToDouble(ThisApplication.PromptForValue("Diamètre de l'outil","Génération mortaise",mOutil.GetType()));
			double mPp = 0 ;
			mPp = Convert.ToDouble(ThisApplication.PromptForValue("Largeur piece de bois","Génération mortaise",mPp.GetType()));
			double mX = 0 ;
			mX = Convert.ToDouble(ThisApplication.PromptForValue("Position en X de la Mortaise","Génération mortaise",mX.GetType()));
			int mDiminX = 0 ;
			mDiminX = Convert.ToInt32(ThisApplication.PromptForValue("Nbre de suppression en X","Génération mortaise",mDiminX.GetType()));
			int mDiminY = 0;
			mDiminY = Convert.ToInt32(ThisApplication.PromptForValue("Nbre de suppression en Y","Génération mortaise",mDiminY.GetType()));
			
			// The rectangle starts at mX and is centered across the board width mPp; for example,
			// board 40 and mortise 20 put its bottom edge at y 10.
			PolyRectangle mRectangleD = new PolyRectangle(new Point3F(mX,(mPp-mLargeur)/2,0),mLongueur,mLargeur);
			Line mLignH = new Line(new Point2F(0,0),new Point2F(mX+mLongueur+100,0));
			Line mLignHi = new Line(new Point2F(0,mPp),new Point2F(mX+mLongueur+100,mPp));
			Line mLignVer = new Line(new Point2F(0,0),new Point2F(0,mPp));
			// Convert.ToInt32 rounds to the nearest integer; for example, width 20 and tool 6 give
			// 3.33 minus 0.2, which rounds to 3, so the count is 4 before the user's reduction is
			// subtracted.
			int nbrY = Convert.ToInt32((mLargeur) / mOutil-0.2)+1;
			nbrY = nbrY - mDiminY;
			int nbrX = Convert.ToInt32((mLongueur) / mOutil-0.2)+1;
			nbrX = nbrX - mDiminX;
			// The first row's centers sit one tool radius inside the rectangle's bottom edge, so
			// the circles touch it.
			double decalY = (mPp-mLargeur)/2 + mOutil *0.5;
			// The loops run to <=, so there are nbrY+1 rows and nbrX+1 columns of circles.
			for(int j=0;j<=nbrY;j++)
			{
				
				double decalX = mX + mOutil *0.5;
				for(int i=0;i<=nbrX;i++)
				{
					Circle mOutile = new Circle(new Circle2F(new Point2F(decalX,decalY),mOutil/2));
					_ui.ActiveView.CADFile.Add(mOutile);
					// This step places the last circle flush with the far end. Example: length 50,
					// tool 6, nbrX 8 gives a step of 5.5, so centers run from mX+3 to mX+47.
					decalX = decalX + (mLongueur-mOutil)/nbrX;
				}
				decalY = decalY + (mLargeur-mOutil)/nbrY;
			}
			_ui.ActiveView.CADFile.Add(mRectangleD);
			_ui.ActiveView.CADFile.Add(mLignH);
			_ui.ActiveView.CADFile.Add(mLignHi);
			_ui.ActiveView.CADFile.Add(mLignVer);

			_ui.ActiveView.RefreshView();
		}
	}
	
}
