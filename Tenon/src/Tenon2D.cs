/*
 * Adds a plugins menu entry that, when clicked, asks for four values: tenon width, tenon length,
 * tool diameter and wood width. It then draws the tenon outline, two cutting lines and a pocket
 * rectangle into the active drawing, and shows machining instructions quoting their IDs.
 * InitPlugin must run first, since the click handler reads the UI it stores.
 */
using System;
using System.Windows.Forms;
using CamBam.UI;
using CamBam.CAD;
using CamBam.Geom;

namespace Tenon
{
    public class Tenon2D
    {
      /// <summary>
      /// Set by InitPlugin and used by the click handler to reach the active view and its drawing.
      /// </summary>
      protected static CamBamUI _ui;

      public static void InitPlugin(CamBamUI ui)
      {
         _ui = ui;
         ToolStripMenuItem objMenuItem = new ToolStripMenuItem();

            objMenuItem.Text = "Preparation 2D D'un Tenon";
            objMenuItem.Click += new EventHandler(DrawTenon_Click);

            ui.Menus.mnuPlugins.DropDownItems.Add(objMenuItem);
     }

      private static void DrawTenon_Click(object sender, EventArgs e)
      {
          double largeur_du_Tenon = 0;
          largeur_du_Tenon = Convert.ToDouble(CamBam.ThisApplication.PromptForValue("Largeur du Tenon", "Génération 2D Tenon", largeur_du_Tenon.GetType()));

          double longueur_du_Tenon = 0;
          longueur_du_Tenon = Convert.ToDouble(CamBam.ThisApplication.PromptForValue("Longueur du Tenon", "Génération 2D Tenon", longueur_du_Tenon.GetType()));

          double diametre_outil = 0;
          diametre_outil = Convert.ToDouble(CamBam.ThisApplication.PromptForValue("Diamètre de l'outil", "Génération 2D Tenon", diametre_outil.GetType()));

          double largeur_Bois = 0;
          largeur_Bois = Convert.ToDouble(CamBam.ThisApplication.PromptForValue("Largeur piece de bois", "Génération 2D Tenon", largeur_Bois.GetType()));

          Line objLine1 = new Line(new CamBam.Geom.Point2F(longueur_du_Tenon - diametre_outil / 2, -diametre_outil/2), new CamBam.Geom.Point2F(longueur_du_Tenon - diametre_outil / 2, (largeur_Bois / 2) + diametre_outil/2));
          Line objLine2 = new Line(new CamBam.Geom.Point2F(longueur_du_Tenon - diametre_outil / 2, (largeur_Bois + diametre_outil/2)), new CamBam.Geom.Point2F(longueur_du_Tenon - diametre_outil / 2, (largeur_Bois / 2)));

          Line objLine3 = new Line(new CamBam.Geom.Point2F(0, (largeur_Bois - largeur_du_Tenon) / 2), new CamBam.Geom.Point2F(longueur_du_Tenon, (largeur_Bois - largeur_du_Tenon) / 2));
          Line objLine4 = new Line(new CamBam.Geom.Point2F(0, (largeur_Bois + largeur_du_Tenon) / 2), new CamBam.Geom.Point2F(longueur_du_Tenon, (largeur_Bois + largeur_du_Tenon) / 2));
          Line objLine5 = new Line(new CamBam.Geom.Point2F(0, (largeur_Bois - largeur_du_Tenon) / 2), new CamBam.Geom.Point2F(0, (largeur_Bois + largeur_du_Tenon) / 2));
          Line objLine6 = new Line(new CamBam.Geom.Point2F(longueur_du_Tenon, 0), new CamBam.Geom.Point2F(longueur_du_Tenon, largeur_Bois));
          Line objLine7 = new Line(new CamBam.Geom.Point2F(longueur_du_Tenon, largeur_Bois), new CamBam.Geom.Point2F(longueur_du_Tenon + 100, largeur_Bois));
          Line objLine8 = new Line(new CamBam.Geom.Point2F(longueur_du_Tenon, 0), new CamBam.Geom.Point2F(longueur_du_Tenon + 100, 0));
          // The pocket corner lies half a tool below the tenon and left of x 0. With length 30,
          // tenon 10, tool 6 and wood 40 it starts at (-3, 12) and is 29 wide and 16 high.
          PolyRectangle objPolyRectangle = new PolyRectangle(new CamBam.Geom.Point3F(-diametre_outil / 2, (largeur_Bois - largeur_du_Tenon) / 2 - diametre_outil / 2, 0), longueur_du_Tenon - diametre_outil / 2 + 2, largeur_du_Tenon + diametre_outil );
          


          _ui.ActiveView.CADFile.Add(objLine1);
          _ui.ActiveView.CADFile.Add(objLine2);

          _ui.ActiveView.CADFile.Add(objLine3);
          _ui.ActiveView.CADFile.Add(objLine4);
          _ui.ActiveView.CADFile.Add(objLine5);
          _ui.ActiveView.CADFile.Add(objLine6);
          _ui.ActiveView.CADFile.Add(objLine7);
          _ui.ActiveView.CADFile.Add(objLine8);
          _ui.ActiveView.CADFile.Add(objPolyRectangle);
          
          // The message reads each entity's ID after the Add calls above.
          string msg = "Commencer par graver la droite ID = " + Convert.ToString(objLine1.ID)
             + " en selectionnant l'option '' Mode d'optimisation = aucun ''. Puis faire de même avec la droite ID = " 
             + Convert.ToString(objLine2.ID) + ". Enfin faire un pocketing du rectangle ID = " + Convert.ToString(objPolyRectangle.ID) 
             + " avec un recouvrement = 0.8. Les 2 droites doivent etre parcourues de l'exterieur vers l'interieur afin d'eviter l'eclatement du bois. "
             + "C'est pour cette raison que l'on utilise l'option optimisation = aucun dans le cas ou il y a plusieur passes en profondeur.";
          CamBam.ThisApplication.MsgBox(msg);


          // Redraws the view so the added entities appear.
          _ui.ActiveView.RefreshView();

      }
    }
}
