/*
 * Tests each plug-in by building a fresh UI, registering just that plug-in, clicking its menu
 * entry with answers fed on standard input, then checking the entities in the active view's
 * drawing and the text written. Click swaps the console's input and output around the click. Ends
 * flattens the drawn lines into their start and end points in drawing order, so a whole layout is
 * compared in one assertion. The last test clicks twice on one drawing to check that IDs keep
 * counting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CamBam.CAD;
using CamBam.Geom;
using CamBam.UI;
using Xunit;

namespace Tests
{
    // One class, so that no two tests share standard input and output at once.
    public class PluginTests
    {
        // Clicks the plug-in's entry as the host does, with the prompt answers on standard input; returns what it wrote.
        private static string Click(CamBamUI ui, params string[] answers)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(string.Join("\n", answers) + "\n"));
            Console.SetOut(output);
            // Index 0 relies on each test registering a single plug-in, so its entry is the first
            // in the menu.
            ui.Menus.mnuPlugins.DropDownItems[0].PerformClick();
            return output.ToString();
        }

        private static IEnumerable<Point2F> Ends(IEnumerable<Entity> drawn)
        {
            // Circles and rectangles are skipped, and each line gives its start and then its end.
            return drawn.OfType<Line>().SelectMany(line => new[] { line.Start, line.End });
        }

        [Fact]
        public void MortaiseDrawsRectangleStockEdgesAndToolGrid()
        {
            CamBamUI ui = new CamBamUI();
            Mortaise.Mortaise2D.InitPlugin(ui);
            Click(ui, "20", "50", "6", "40", "10", "1", "0");

            List<Entity> drawn = ui.ActiveView.CADFile.Entities;
            List<Circle> circles = drawn.OfType<Circle>().ToList();
            Assert.Equal(45, circles.Count);
            for (int k = 0; k < circles.Count; k++)
            {
                // The circles fill a 9 by 5 grid row by row: for example, k = 10 gives column 1
                // and row 1, so the centre is (18.5, 16.5).
                Assert.Equal(new Point2F(13 + 5.5 * (k % 9), 13 + 3.5 * (k / 9)), circles[k].Center);
                Assert.Equal(3, circles[k].Radius);
            }
            // Index 45 means the rectangle is added straight after the 45 circles.
            PolyRectangle mortise = (PolyRectangle)drawn[45];
            Assert.Equal(new Point3F(10, 10, 0), mortise.Corner);
            Assert.Equal(50, mortise.Width);
            Assert.Equal(20, mortise.Height);
            Assert.Equal(new[] { new Point2F(0, 0), new Point2F(160, 0), new Point2F(0, 40), new Point2F(160, 40), new Point2F(0, 0), new Point2F(0, 40) }, Ends(drawn));
        }

        [Fact]
        public void TenonDrawsCutLinesOutlineAndPocketThenQuotesTheirIds()
        {
            CamBamUI ui = new CamBamUI();
            Tenon.Tenon2D.InitPlugin(ui);
            string output = Click(ui, "20", "30", "6", "40");

            List<Entity> drawn = ui.ActiveView.CADFile.Entities;
            Assert.Equal(new[]
            {
                new Point2F(27, -3), new Point2F(27, 23), new Point2F(27, 43), new Point2F(27, 20),
                new Point2F(0, 10), new Point2F(30, 10), new Point2F(0, 30), new Point2F(30, 30),
                new Point2F(0, 10), new Point2F(0, 30), new Point2F(30, 0), new Point2F(30, 40),
                new Point2F(30, 40), new Point2F(130, 40), new Point2F(30, 0), new Point2F(130, 0)
            }, Ends(drawn));
            // The sixteen ends above are eight lines, so the pocket is the ninth entity;
            // CADFile.Add therefore gives it ID 9, which the message must quote.
            PolyRectangle pocket = (PolyRectangle)drawn[8];
            Assert.Equal(new Point3F(-3, 7, 0), pocket.Corner);
            Assert.Equal(29, pocket.Width);
            Assert.Equal(26, pocket.Height);
            Assert.Contains("la droite ID = 1 en", output);
            Assert.Contains("la droite ID = 2. Enfin", output);
            Assert.Contains("rectangle ID = 9 avec", output);
        }

        [Fact]
        public void DemoDrawsEllipseCircleAndRectangleThenShowsValueAndCircleId()
        {
            CamBamUI ui = new CamBamUI();
            CBPluginDemo.MyPlugin.InitPlugin(ui);
            string[] output = Click(ui, "55").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            List<Entity> drawn = ui.ActiveView.CADFile.Entities;
            Polyline ellipse = (Polyline)drawn[0];
            Assert.True(ellipse.Closed);
            Assert.Equal(100, ellipse.Points.Count);
            // The ellipse's computed point 25 carries rounding error, so it is compared only to
            // nine decimal places.
            Assert.Equal(new Point3F(35, 0, 0), ellipse.Points[0]);
            Assert.Equal(0, ellipse.Points[25].X, 9);
            Assert.Equal(300, ellipse.Points[25].Y, 9);
            Circle circle = (Circle)drawn[1];
            Assert.Equal(new Point2F(10, 30), circle.Center);
            Assert.Equal(40, circle.Radius);
            PolyRectangle rectangle = (PolyRectangle)drawn[2];
            Assert.Equal(new Point3F(10, 30, 0), rectangle.Corner);
            Assert.Equal(30, rectangle.Width);
            Assert.Equal(50, rectangle.Height);
            // Empty lines are removed before indexing, and output[0] is the prompt, so output[1]
            // is the first line the plug-in prints after the answer.
            Assert.Equal("55", output[1]);
            Assert.Equal("2", output[output.Length - 1]);
        }

        [Fact]
        public void SecondClickQuotesTheIdsItHasJustAdded()
        {
            CamBamUI ui = new CamBamUI();
            Tenon.Tenon2D.InitPlugin(ui);
            Click(ui, "20", "30", "6", "40");
            string output = Click(ui, "20", "30", "6", "40");

            // Each click adds nine entities, so the second click's lines get IDs 10 and 11 and its
            // pocket gets ID 18.
            Assert.Equal(18, ui.ActiveView.CADFile.Entities.Count);
            Assert.Contains("la droite ID = 10 en", output);
            Assert.Contains("la droite ID = 11. Enfin", output);
            Assert.Contains("rectangle ID = 18 avec", output);
        }
    }
}
