/*
 * Writes an output file through MC().O, with latitude, longitude, origin and rotation taken from
 * the dialog, and optionally packs the result into a zip archive when the dialog's Kmz flag is
 * set. Each public O overload shows an AM dialog modally, returns on Cancel, deletes any existing
 * file at the chosen path and then calls one of two private builders. One builder groups Line
 * entities into color-keyed layers seeded from a legend. The other saves an image and an optional
 * legend picture and describes a rectangular overlay. LocationUpdated events raised while the
 * dialog is open are passed on to subscribers of fxk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using XglCadLibrary;

namespace A
{
    public class VKN
    {
        private IApplication owner;
        /// <summary>
        /// Raised with the dialog as sender each time the dialog raises LocationUpdated.
        /// </summary>
        public EventHandler fxk;

        /// <summary>
        /// The owner is used as the dialog parent and is cast to MainApplication to look up the completion
        /// message.
        /// </summary>
        public VKN(IApplication O) => owner = O;


        /// <summary>
        /// Only Cancel stops the export; any other dialog result proceeds. The existing file is
        /// deleted first because ZipFile.CreateFromDirectory throws IOException when the target
        /// archive already exists.
        /// </summary>
        public void O(string O, List<Entity> AN, XglLegend NN, Image XN = null)
        {
            var dialog = new AM(owner, Color.White) { LocationButtonVisible = true };
            dialog.LocationUpdated += OnDialogEvent;
            dialog.ShowDialog();

            if (dialog.DialogResult == DialogResult.Cancel)
                return;

            if (File.Exists(dialog.FileName))
                File.Delete(dialog.FileName);

            ExportEntities(dialog, O, AN, NN, XN);
        }


        /// <summary>
        /// Follows the same dialog flow as the entity overload but exports an image and a legend
        /// image placed within the bounds XN.
        /// </summary>
        public void O(string O, Image AN, Image NN, Rectangle XN)
        {
            var dialog = new AM(owner, Color.White) { LocationButtonVisible = true };
            dialog.LocationUpdated += OnDialogEvent;
            dialog.ShowDialog();

            if (dialog.DialogResult == DialogResult.Cancel)
                return;

            if (File.Exists(dialog.FileName))
                File.Delete(dialog.FileName);

            ExportImage(dialog, O, AN, NN, XN);
        }


        /// <summary>
        /// The null-conditional call makes forwarding a no-op when nothing is attached to fxk.
        /// </summary>
        private void OnDialogEvent(object sender, EventArgs e) => fxk?.Invoke(sender, e);

        private void ExportEntities(AM dialog, string title, List<Entity> entities, XglLegend legend, Image legendImage)
        {
            TC settings = new TC(dialog.Latitude, dialog.Longitude, dialog.Xorigin, dialog.Yorigin)
            {
                RotationAngle = dialog.Rotation,
                AltitudeMode = dialog.AltitudeMode,
                Type = DC.kClassic,
                Title = title,
                Extrude = false
            };

            // Layers are keyed by the string JU.O returns for a color, so all lines with the same
            // key share one layer. Legend items go in first; two legend items with the same key
            // make Dictionary.Add throw ArgumentException.
            Dictionary<string, NU> layers = new Dictionary<string, NU>();
            foreach (XglLegendItem item in legend.Items)
            {
                string key = JU.O(item.Color, 100m);
                layers.Add(key, new NU() { Name = item.Text, Geometry = AU.kLineString });
                layers[key].O(AU.kLineString, item.Text, key, 2);
            }

            // Only Line entities are exported; others are skipped. A line whose key matches no
            // legend item gets a new layer named after dialog.Description, and its setup call
            // receives line.LayerName.
            foreach (Entity entity in entities)
            {
                if (entity is Line line)
                {
                    string key = JU.O(line.Color, 100m);
                    if (!layers.ContainsKey(key))
                    {
                        layers.Add(key, new NU() { Name = dialog.Description, Geometry = AU.kLineString });
                        layers[key].O(AU.kLineString, line.LayerName, key, 2);
                    }
                    // Each line becomes one XU holding its start and then end coordinates, in x,
                    // y, z order.
                    layers[key].MyList.Add(new XU(line.StartPoint.X, line.StartPoint.Y, line.StartPoint.Z, line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z));
                }
            }
            // Every layer is added, including legend layers that received no lines.
            foreach (KeyValuePair<string, NU> pair in layers)
                settings.Geometries.Add(pair.Value);

            string directory = Path.GetDirectoryName(dialog.FileName);
            string fileName = Path.GetFileName(dialog.FileName);
            string baseName = Path.GetFileNameWithoutExtension(fileName);
            string kmlName = Path.ChangeExtension(fileName, GDN.O(316589));
            string outputDir = directory;

            // With Kmz set, output goes to a subfolder named after the chosen file and is later
            // zipped to the chosen path. For example, FileName out\site.kmz gives outputDir
            // out\site and archive out\site.kmz. Without Kmz, the file is written beside the
            // chosen path with its extension changed.
            if (dialog.Kmz)
            {
                outputDir = Path.Combine(directory, baseName);
                Directory.CreateDirectory(outputDir);
            }
            if (legendImage != null)
            {
                // The legend is saved inside outputDir, so with Kmz it ends up in the archive.
                // LegendPath is a fixed GDN.O string, not the full saved path.
                EU.O(Path.Combine(outputDir, GDN.O(316598)), legendImage, ImageFormat.Png);
                settings.LegendPath = GDN.O(316619);
            }

            new MC().O(Path.Combine(outputDir, kmlName), settings);
            // CreateFromDirectory zips everything in outputDir, including any files already there
            // before this export.
            if (dialog.Kmz)
                ZipFile.CreateFromDirectory(outputDir, dialog.FileName);

            // The cast throws InvalidCastException if owner is not a MainApplication. ExportImage
            // makes no such call.
            VL.O(((MainApplication)owner).O.O(GDN.O(316652)));

            // VL.JN receives the archive path when zipping, and otherwise the folder holding the
            // written files.
            if (dialog.Kmz)
                VL.JN(dialog.FileName);
            else
                VL.JN(outputDir);
        }


        private void ExportImage(AM dialog, string title, Image image, Image legendImage, Rectangle bounds)
        {
            string directory = Path.GetDirectoryName(dialog.FileName);
            string fileName = Path.GetFileName(dialog.FileName);
            string baseName = Path.GetFileNameWithoutExtension(fileName);
            string kmlName = Path.ChangeExtension(fileName, GDN.O(316589));
            // Unlike ExportEntities, this subfolder is created whether or not Kmz is set, and the
            // images go one level deeper, in filesDir.
            string outputDir = Path.Combine(directory, baseName);
            Directory.CreateDirectory(outputDir);
            string filesDir = Path.Combine(outputDir, GDN.O(316675));
            Directory.CreateDirectory(filesDir);
            string imagePath = Path.Combine(filesDir, baseName + GDN.O(39506));
            // A null image is skipped, but settings.ImagePath below is set regardless.
            if (image != null)
            {
                EU.O(imagePath, image, ImageFormat.Png);
            }
            string legendPath = Path.Combine(filesDir, GDN.O(316598));
            if (legendImage != null)
            {
                EU.O(legendPath, legendImage, ImageFormat.Png);
            }
            TC settings = new TC(dialog.Latitude, dialog.Longitude, dialog.Xorigin, dialog.Yorigin)
            {
                Type = DC.kTerrainFollowing,
                RotationAngle = dialog.Rotation,
                AltitudeMode = dialog.AltitudeMode,
                ImagePath = GDN.O(316686) + baseName + GDN.O(39506),
                LegendPath = GDN.O(316619)
            };

            AU geometryType = AU.kPolygon;
            NU overlay = new NU() { Name = dialog.Description, Geometry = geometryType, Color = JU.O(dialog.Color, (decimal)dialog.Opacity) };
            // The offset starts as the bounds corner minus ZeroMapRef: bounds at (500, 300) with
            // ZeroMapRef (400, 250) gives (100, 50) before JU.O applies the rotation angle. A
            // nonzero angle also passes the bounds size to JU.AN.
            FU offset = JU.O(new FU(bounds.Location.X - settings.ZeroMapRef.X, bounds.Location.Y - settings.ZeroMapRef.Y), settings.RotationAngle);
            if (settings.RotationAngle != 0)
            {
                offset = JU.AN(offset, bounds.Size.Width, bounds.Size.Height, settings.RotationAngle);
            }
            // The polygon points below start at (0, 0), so the overlay's placement depends only on
            // this shifted ZeroGeoRef.
            KC geoRef = JU.O(settings.ZeroGeoRef, offset);
            settings.ZeroGeoRef = geoRef;
            // Five points trace the rectangle and repeat the first to close it. Bounds of 200×100
            // give (0,0), (0,100), (200,100), (200,0), (0,0).
            overlay.MyList.Add(new FU(0.0, 0.0));
            overlay.MyList.Add(new FU(0.0, bounds.Size.Height));
            overlay.MyList.Add(new FU(bounds.Size.Width, bounds.Size.Height));
            overlay.MyList.Add(new FU(bounds.Size.Width, 0.0));
            overlay.MyList.Add(new FU(0.0, 0.0));
            settings.Geometries.Add(overlay);
            new MC().O(Path.Combine(outputDir, kmlName), settings);
            if (dialog.Kmz)
                ZipFile.CreateFromDirectory(outputDir, dialog.FileName);
            if (dialog.Kmz)
                VL.JN(dialog.FileName);
            else
                VL.JN(outputDir);
        }

    }

}
