/*
 * Provides XML save and load for any serializable type, extension methods that add, replace and
 * remove entities in an XglDrawBox's model, a divisions count for drawing arcs and circles, and
 * helpers that wrap Eyeshot entities in Xgl types and link derived entities to their sources.
 * Serialization runs object to XML string to file (Save) and back (Load, DeserializeObject). The
 * entity helpers all edit drwbox.CADFrame.Model.Entities in place and call Model.Invalidate to
 * redraw. The AssignParent family first wraps the new entities, then gives each a fresh ID from
 * the draw box and records Added, Removed or Modified operations with it.
 */
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using XglCadLibrary.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using XglCadLibrary.Entities;
using Point = System.Drawing.Point;
using devDept.Geometry;

namespace XglCadLibrary
{
    /// <summary>
    /// Xgl CAD library utility class
    /// </summary>
    public static class XglUtility
    {
        /// <summary>
        /// serialize object to xml
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="pObject">object instance</param>
        /// <returns>XML string</returns>
        public static string SerializeObject<T>(T pObject)
        {
            // The serializer writes into this in-memory buffer, and the buffer's bytes are then
            // decoded as UTF-8 text to give the returned string.
            var memoryStream = new MemoryStream();
            var utf8EncodingWithOutBOM = new UTF8Encoding();
            var xs = new XmlSerializer(typeof(T));
            var xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
            xs.Serialize(xmlTextWriter, pObject);
            // The writer's base stream is the same memory stream created above, taken back here
            // only to read its bytes.
            memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
            return utf8EncodingWithOutBOM.GetString(memoryStream.ToArray());
        }

        /// <summary>
        /// Deserialize xml string to object data
        /// </summary>
        /// <typeparam name="T">object data type</typeparam>
        /// <param name="pXmlizedString">XML string</param>
        /// <returns>deserialized object</returns>
        public static T DeserializeObject<T>(string pXmlizedString)
        {
            try
            {
                var utf8EncodingWithOutBOM = new UTF8Encoding();
                var xs = new XmlSerializer(typeof(T));
                // The string is encoded back to UTF-8 bytes so the serializer can read it as a
                // stream; T must match the root type the XML was written with.
                var memoryStream = new MemoryStream(utf8EncodingWithOutBOM.GetBytes(pXmlizedString));
                var xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                return (T)xs.Deserialize(memoryStream);
            }
            catch (Exception)
            {
                // A bare rethrow keeps the original stack trace, so XML errors reach the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// save object data to file with XML
        /// </summary>
        /// <typeparam name="T">object data type</typeparam>
        /// <param name="filename">target file name</param>
        /// <param name="cls">object instance</param>
        public static void Save<T>(string filename, T cls)
        {
            // FileMode.Create makes a new file or truncates an existing one, so the saved XML
            // always replaces what the file held.
            using (Stream s = File.Open(filename, FileMode.Create))
            using (StreamWriter sw = new StreamWriter(s))
            {
                sw.Write(SerializeObject(cls));
                sw.Close();
                s.Close();
            }
        }

        /// <summary>
        /// load file data to object
        /// </summary>
        /// <typeparam name="T">object data type</typeparam>
        /// <param name="filename">object file path</param>
        /// <returns>T instance</returns>
        public static T Load<T>(string filename)
        {
            T ret = default(T);
            // FileMode.Open throws if the file does not exist; the whole file is read into memory
            // before deserializing.
            using (Stream s = File.Open(filename, FileMode.Open))
            {
                var tmp = new StreamReader(s).ReadToEnd();
                ret = DeserializeObject<T>(tmp);
                s.Close();
            }
            return ret;
        }

        #region Extension methods
        /// <summary>
        /// Returns false when the entity is null or when the remove, add or redraw throws;
        /// otherwise true. Pass applyInvalidate false to batch several edits before one redraw.
        /// </summary>
        public static bool AddOrReplaceEntity(this XglDrawBox drwbox, IXglEntity new_entity, bool applyInvalidate = true)
        {
            if (new_entity == null)
                return false;
            var list = drwbox.CADFrame.Model.Entities;
            // Matching is by SourceID, not ID, and only the first match is replaced; the new
            // entity is appended at the end of the list instead of taking the old one's place.
            var find_el = list.Where(e => e is IXglEntity).Cast<IXglEntity>().ToList().FirstOrDefault(e => e.SourceID == new_entity.SourceID);
            try
            {
                if (find_el != null)
                    list.Remove(find_el as Entity);
                list.Add(new_entity as Entity);
                if (applyInvalidate)
                    drwbox.CADFrame.Model.Invalidate();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each entity is passed through as IXglEntity, so one that does not implement it becomes
        /// null and counts as a failure; the &amp;= keeps going over the rest, and the result is
        /// true only if every entity succeeded.
        /// </summary>
        public static bool AddOrReplaceEntities(this XglDrawBox drwbox, List<Entity> new_entities)
        {
            var ret = true;
            foreach (var entity in new_entities.ToList())
                ret &= drwbox.AddOrReplaceEntity(entity as IXglEntity);
            return ret;
        }

        /// <summary>
        /// Unlike AddOrReplaceEntity, matching is by ID. An entity that is not IXglEntity is
        /// ignored with no redraw, but a matching-free call still redraws.
        /// </summary>
        public static void RemoveEntity(this XglDrawBox drwbox, Entity entity, bool applyInvalidate = true)
        {
            if ((entity as IXglEntity) == null)
                return;
            var list = drwbox.CADFrame.Model.Entities;
            if (list.Where(e => e is IXglEntity).Cast<IXglEntity>().ToList().FirstOrDefault(e => e.ID == (entity as IXglEntity).ID) is Entity find_el)
                list.Remove(find_el);
            if (applyInvalidate)
                drwbox.CADFrame.Model.Invalidate();
        }

        /// <summary>
        /// Every element must implement IXglEntity, or Cast throws; model entities are removed when
        /// their ID equals the ID of any listed entity.
        /// </summary>
        public static void RemoveEntities(this XglDrawBox drwbox, List<Entity> entities)
        {
            if (entities?.Count == 0)
                return;
            var xlist = entities.Cast<IXglEntity>().ToList();
            var list = drwbox.CADFrame.Model.Entities;
            // The model list is copied first so entities can be removed from it while looping.
            foreach (var entity in list.Where(e => e is IXglEntity).Cast<IXglEntity>().ToList())
                if (xlist.FirstOrDefault(e => e.ID == entity.ID) is Entity)
                    list.Remove(entity as Entity);
            drwbox.CADFrame.Model.Invalidate();
        }
        /// <summary>
        /// The ids are SourceIDs; duplicates are dropped first, and since xlist is a snapshot taken
        /// before removals, at most the first entity carrying each SourceID is removed.
        /// </summary>
        public static void RemoveEntities(this XglDrawBox drwbox, List<int> entities_id)
        {
            if (entities_id?.Count == 0)
                return;
            // remove all equal element in the 'entities_id'
            entities_id = entities_id.Distinct().ToList();
            var list = drwbox.CADFrame.Model.Entities;
            var xlist = list.Where(e => e is IXglEntity).Cast<IXglEntity>().ToList();
            foreach (var entity_id in entities_id)
            {
                if (xlist.FirstOrDefault(e => e.SourceID == entity_id) is Entity find_el)
                    list.Remove(find_el);
                drwbox.CADFrame.Model.Invalidate();
            }
        }

        /// <summary>
        /// Nothing is removed when no layer of that exact (case-sensitive) name exists in
        /// Model.Layers, even if entities carry that LayerName.
        /// </summary>
        public static void RemoveLayerEntities(this XglDrawBox drwbox, string layer_name)
        {
            if (!drwbox.CADFrame.Model.Layers.Any(l => l.Name == layer_name))
                return;
            var entities = drwbox.CADFrame.Model.Entities;
            var layer = entities.Where(e => e.LayerName == layer_name);
            if (layer == null)
                return;
            // The matching entities are copied to a list before removal, since the query reads the
            // same collection being changed.
            foreach (var entity in layer.ToList())
                entities.Remove(entity);
            drwbox.CADFrame.Model.Invalidate();
        }

        /// <summary>
        /// number of divisions of a circle or arc with given radius that will be rendered
        /// most useful for small radius, can greyly improve performance when drawing large diagrams
        /// </summary>
        /// <param name="dR">radius</param>
        /// <param name="dAngle">angle</param>
        /// <returns>number of divisions</returns>
        public static int CircleDivisions(double dR, double dAngle)
        {
            // Worked example: radius 100 gives round(1 + ln 100) = round(5.605) = 6, and a 90
            // degree arc gives ceil(90 / 30) = 3, so 6 x 3 = 18 divisions; radius 1 and a full 360
            // degrees give 1 x 12 = 12. Radii below about 0.6 or zero angles fall back to 1
            // through Math.Max.
            double dAngleStep = 30; // 30 degrees
            return (int)Math.Round(
                Math.Max(
                    1,    // at least 1 division by radius
                    Math.Round(1 + Math.Log(dR)) // division based on radius
                )
                *
                Math.Max(
                    1,    // at least 1 division by angle
                    Math.Ceiling(dAngle / dAngleStep) // division based on angle rounded up
                )
            );
        }
        #endregion
        /// <summary>
        /// replacement of basic entities with Xgl entities
        /// </summary>
        /// <param name="entities">entities list</param>
        internal static void ReplaceWithXglEntities(List<Entity> entities)
        {
            // Each element is replaced in place by index, so the list keeps its length and order;
            // the checks below see the element as already replaced by earlier checks in the same
            // pass.
            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i] is Arc && !(entities[i] is XglArc))
                    entities[i] = new XglArc(entities[i] as Arc, 1, 0);
                if (entities[i] is Line && !(entities[i] is XglLine))
                {
                    // XglConnection and XglRod are left as they are rather than rewrapped as plain
                    // XglLine.
                    if (!(entities[i] is XglConnection))
                        if (!(entities[i] is XglRod))
                            entities[i] = new XglLine(entities[i] as Line, 1, 0);
                }
                if (entities[i] is LinearPath)
                {
                    if (!(entities[i] is XglLinearPath))
                        if (!(entities[i] is XglCatenary))
                            if (!(entities[i] is XglRectangle))
                                entities[i] = new XglLinearPath(entities[i] as LinearPath, 1, 0);
                }
                // In Eyeshot an Arc is also a Circle, so the XglArc exclusion keeps an arc wrapped
                // just above from being wrapped again as an XglCircle.
                if (entities[i] is Circle)
                {
                    if (!(entities[i] is XglCircle))
                        if (!(entities[i] is XglArc))
                            entities[i] = new XglCircle(entities[i] as Circle, 1, 0);
                }
            }
        }

        /// <summary>
        /// Returns the pair unchanged when either list is null. The parent link is set only when
        /// exactly one old entity exists; every new Xgl entity still gets a fresh ID and an Added
        /// record, and every old entity gets a Removed record.
        /// </summary>
        internal static (List<Entity> old, List<Entity> new_) AssignParent(XglCadLibrary.Controls.XglDrawBox drawBox, (List<Entity> old, List<Entity> new_) entities)
        {
            if (entities.old == null || entities.new_ == null)
                return entities;
            XglUtility.ReplaceWithXglEntities(entities.new_);
            for (int i = 0; i < entities.new_.Count; i++)
            {
                if (entities.new_[i] is IXglEntity && entities.old[0] is IXglEntity)
                {
                    if (entities.old.Count == 1)
                        (entities.new_[i] as IXglEntity).ParentID = (entities.old[0] as IXglEntity).SourceID;
                    (entities.new_[i] as IXglEntity).ID = drawBox.GetNewID();
                    drawBox.RecordOperation(entities.new_[i], ObjectOperations.Added);
                }
            }
            for (int i = 0; i < entities.old.Count; i++)
                drawBox.RecordOperation(entities.old[i], ObjectOperations.Removed);
            return entities;
        }
        // ASSIGN PARENT: EXTRUDE
        internal static (List<Entity> old, List<Entity> new_) AssignParentExtrude(XglCadLibrary.Controls.XglDrawBox drawBox, (List<Entity> old, List<Entity> new_) entities)
        {
            if (entities.old == null || entities.new_ == null)
                return entities;
            // Either count differing from the expected one rejects the input, so the idx 1 lookup
            // below always stays in range.
            if (entities.old.Count != 2 || entities.new_.Count != 3)
                return (null, null);
            XglUtility.ReplaceWithXglEntities(entities.new_);
            for (int i = 0; i < entities.new_.Count; i++)
            {
                if (entities.new_[i] is IXglEntity && entities.old[0] is IXglEntity)
                {
                    int idx = 0;
                    // Mapping: new entities 0 and 1 take old entity 0 as parent, new entity 2
                    // takes old entity 1.
                    if (i == 0)
                        idx = 0;
                    else if (i == 1)
                        idx = 0;
                    else if (i == 2)
                        idx = 1;
                    (entities.new_[i] as IXglEntity).ParentID = (entities.old[idx] as IXglEntity).SourceID;
                    (entities.new_[i] as IXglEntity).ID = drawBox.GetNewID();
                    drawBox.RecordOperation(entities.new_[i], ObjectOperations.Added);
                }
            }
            // Old entities are recorded as Removed after the new ones as Added, the same order as
            // in the other AssignParent variants.
            for (int i = 0; i < entities.old.Count; i++)
                drawBox.RecordOperation(entities.old[i], ObjectOperations.Removed);
            return entities;
        }
        // ASSIGN PARENT: EXTRUDE2
        internal static (List<Entity> old, List<Entity> new_) AssignParentExtrude2(XglCadLibrary.Controls.XglDrawBox drawBox, (List<Entity> old, List<Entity> new_) entities)
        {
            // Pairs old and new entities by position, so new[i] gets old[i]'s SourceID as its
            // parent; lists of different lengths are rejected with (null, null).
            if (entities.old == null || entities.new_ == null)
                return entities;
            if (entities.old.Count != entities.new_.Count)
                return (null, null);
            XglUtility.ReplaceWithXglEntities(entities.new_);
            for (int i = 0; i < entities.new_.Count; i++)
            {
                if (entities.new_[i] is IXglEntity && entities.old[i] is IXglEntity)
                {
                    (entities.new_[i] as IXglEntity).ParentID = (entities.old[i] as IXglEntity).SourceID;
                    (entities.new_[i] as IXglEntity).ID = drawBox.GetNewID();
                    drawBox.RecordOperation(entities.new_[i], ObjectOperations.Added);
                }
            }
            for (int i = 0; i < entities.old.Count; i++)
                drawBox.RecordOperation(entities.old[i], ObjectOperations.Removed);
            return entities;
        }
        // ASSIGN PARENT: APPEND
        internal static (List<Entity> old, List<Entity> new_) AssignParentAppend(XglCadLibrary.Controls.XglDrawBox drawBox, (List<Entity> old, List<Entity> new_) entities)
        {
            // No new IDs are given here: each old entity at index i takes the SourceID and
            // LayerName of new entity i. The loop runs over the new list, so the old list must be
            // at least as long and its entities must be IXglEntity.
            if (entities.old == null || entities.new_ == null)
                return entities;
            XglUtility.ReplaceWithXglEntities(entities.new_);
            for (int i = 0; i < entities.new_.Count; i++)
            {
                (entities.old[i] as IXglEntity).SourceID = (entities.new_[i] as IXglEntity).SourceID;
                entities.old[i].LayerName = entities.new_[i].LayerName;
            }
            // The old entities are recorded once, as a group, as Modified.
            drawBox.RecordOperations(entities.old, ObjectOperations.Modified);
            return entities;
        }

        /// <summary>
        /// Removes every entity of type T from the draw box's model and redraws it (EJN rebuilds its
        /// symbols and connection spheres so: every entity of that type out, the CAD manager's list in).
        /// </summary>
        public static void RemoveEntitiesType<T>(this XglDrawBox drwbox) where T : Entity
        {
            // OfType also matches subclasses of T, and the list is copied before removal so the
            // loop does not walk the collection it changes.
            var list = drwbox.CADFrame.Model.Entities;
            foreach (var entity in list.OfType<T>().ToList())
                list.Remove(entity);
            drwbox.CADFrame.Model.Invalidate();
        }
    }

}
