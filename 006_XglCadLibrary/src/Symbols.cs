/*
 * Builds the CAD blocks used as circuit symbols, registers them in a model's block collection, and
 * holds lookup data for those symbols. Constructing SymbolBlocks runs Add(). For each of nine
 * SymbolType values, Add() checks by name whether the model already has that block and, if not,
 * builds it from lines, arcs, a circle, a quad or a mesh. Every Create method passes its entities
 * through the private Add overload, which may shift them down by translateMixinan and makes them
 * take their color from the block's parent. Block names are the SymbolType names, which are the
 * same keys SymbolResources uses for its string map and plane choice.
 */
using A;
using System.Drawing;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using TalsaFen.ModelGl;
using devDept.Graphics;
using System.Collections.Generic;
using devDept.Eyeshot.Control;
using System.Linq;
using System.Data;

namespace XglCadLibrary
{
    internal class SymbolBlocks
    {
        /// <summary>
        /// Model whose Blocks collection receives the symbols; it is set once by the constructor
        /// and never replaced.
        /// </summary>
        private ModelDesign model;

        /// <summary>
        /// Offset the Add overload applies when pTranslate is true, lowering an entity by 0.093 in
        /// Y. For example, the longitudinal impedance rectangle spanning y -0.28 to 0 ends up
        /// spanning y -0.373 to -0.093.
        /// </summary>
        private readonly Vector3D translateMixinan = new(0, -0.093, 0);



        internal SymbolBlocks(ModelDesign pEntity)
        {
            model = pEntity;

            // Registration runs during construction, so the blocks exist as soon as the object is
            // built. A second instance on the same model adds nothing, because every name is
            // already present.
            Add();
        }

        private bool Contains(string pSearchBlockName)
        {
            // Matches by exact, case-sensitive block name and is true if at least one block has
            // that name.
            return model.Blocks.Where(block => block.Name == pSearchBlockName).ToList().Any();
        }

        private void Add()
        {
            // Each symbol is added only if it is absent, so the model gets no duplicate block
            // names and an existing block with that name is left as it is.
            if (!Contains(SymbolType.InjectionPoint.ToString()))
            {
                int iBl /*iBlock*/ = model.Blocks.Add(CreateInjectionPoint());
            }

            if (!Contains(SymbolType.ReferencePoint.ToString()))
            {
                int iBl /*iBlock*/ = model.Blocks.Add(CreateReferencePoint());
            }

            if (!Contains(SymbolType.LongitudinalImpedance.ToString()))
            {
                int iBl /*iBlock*/ = model.Blocks.Add(CreateLongitudinalImpedance());
            }

            if (!Contains(SymbolType.TransverseImpedance.ToString()))
            {
                int iBl /*iBlock*/ = model.Blocks.Add(CreateTransverseImpedance());
            }

            if (!Contains(SymbolType.TransverseSPD.ToString()))
            {
                int iBl /*iBlock*/ = model.Blocks.Add(CreateTransverseSPD());
            }

            if (!Contains(SymbolType.LongitudinalSPD.ToString()))
            {
                int iBl /*iBlock*/ = model.Blocks.Add(CreateLongitudinalSPD());
            }

            if (!Contains(SymbolType.ExternalEMF.ToString()))
            {
                int iBl /*iBlock*/ = model.Blocks.Add(CreateExternalEMFseimp());
            }

            if (!Contains(SymbolType.XSymbol.ToString()))
            {
                int iBl = model.Blocks.Add(CreateXSymbol());
            }

            if (!Contains(SymbolType.InfiniteLength.ToString()))
            {
                int iBl = model.Blocks.Add(CreateInfiniteLength());
            }

        }

        /// <summary>
        /// Shared step for every symbol entity: an optional shift by translateMixinan, then
        /// coloring by parent so the block reference decides the symbol's color, then appending to
        /// the block.
        /// </summary>
        private void Add(Entity pEntity, Block curBlock, bool pTranslate = true)
        {
            if (pTranslate)
            {
                pEntity.Translate(translateMixinan);
            }

            pEntity.ColorMethod = colorMethodType.byParent;
            curBlock.Entities.Add(pEntity);
        }



        //----------------ALL SYMBOLS FOR CIRCUITS
        private Block CreateInjectionPoint()
        {
            // Six lines of weight 2 outline a polygon through points from the origin up to (0.16,
            // 0.82), and a yellow mesh fills it. The polygon is not translated, so its first
            // vertex stays on the block origin.
            Block curBlock = new(SymbolType.InjectionPoint.ToString());
            Point3D[] pointLst = new Point3D[6];

            pointLst[0] = new(0.0, 0.0, 0);
            pointLst[1] = new(0.31, 0.41, 0);
            pointLst[2] = new(0.14, 0.41, 0);
            pointLst[3] = new(0.16, 0.82, 0);
            pointLst[4] = new(-0.17, 0.35, 0);
            pointLst[5] = new(-0.03, 0.35, 0);

            float lineWeight = 2;
            Entity Arrow = new Line(pointLst[0], pointLst[1]) { LineWeight = lineWeight };
            Add(Arrow, curBlock, false);

            Arrow = new Line(pointLst[1], pointLst[2]) { LineWeight = lineWeight };
            Add(Arrow, curBlock, false);

            Arrow = new Line(pointLst[2], pointLst[3]) { LineWeight = lineWeight };
            Add(Arrow, curBlock, false);

            Arrow = new Line(pointLst[3], pointLst[4]) { LineWeight = lineWeight };
            Add(Arrow, curBlock, false);

            Arrow = new Line(pointLst[4], pointLst[5]) { LineWeight = lineWeight };
            Add(Arrow, curBlock, false);

            Arrow = new Line(pointLst[5], pointLst[0]) { LineWeight = lineWeight };
            Add(Arrow, curBlock, false);

            // Define the triangle faces
            IndexTriangle[] In = new[] {
                new IndexTriangle(0, 1, 2),
                new IndexTriangle(0, 2, 5),
                new IndexTriangle(2, 4, 5),
                new IndexTriangle(2, 3, 4)};

            // Create the mesh
            Mesh mesh = new(pointLst.ToList(), In.ToList());
            // The four triangles reuse the pointLst indices, so the fill covers exactly the same
            // six-point outline as the lines.
            Add(mesh, curBlock, false);

            // These are set after Add, which forces byParent; setting them first would let the
            // parent color replace the yellow fill.
            mesh.ColorMethod = colorMethodType.byEntity;
            mesh.Color = Color.Yellow;
            return curBlock;
        }

        private Block CreateReferencePoint()
        {
            // A stem from the origin up to y 1 is topped by a 0.708 by 0.455 rectangle running
            // from y 0.545 to 1, outlined by lines and filled by a quad. SymbolResources.GetPlane
            // places this block on XZ rather than XY.
            Block curBlock = new(SymbolType.ReferencePoint.ToString());

            Entity Arrow = new Line(new Point3D(0, 0, 0), new Point3D(0, 1, 0));
            Add(Arrow, curBlock, false);

            Arrow = new Line(new Point3D(0, 1, 0), new Point3D(0.708, 1, 0));
            Add(Arrow, curBlock, false);

            Arrow = new Line(new Point3D(0.708, 1, 0), new Point3D(0.708, 0.545, 0));
            Add(Arrow, curBlock, false);

            Arrow = new Line(new Point3D(0.708, 0.545, 0), new Point3D(0, 0.545, 0));
            Add(Arrow, curBlock, false);

            Arrow = new Quad(new Point3D(0, 0.545, 0), new Point3D(0, 1, 0), new Point3D(0.708, 1, 0), new Point3D(0.708, 0.545, 0));
            Add(Arrow, curBlock, false);

            return curBlock;
        }

        private Block CreateLongitudinalImpedance()
        {
            // A rectangle 0.676 wide and 0.28 tall, hanging below y 0 and centered on x 0, is then
            // shifted down by translateMixinan.
            Block curBlock = new(SymbolType.LongitudinalImpedance.ToString());


            Entity line = new Line(new Point3D(-0.338, -0.28, 0), new Point3D(-0.338, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.338, 0, 0), new Point3D(-0.338, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.338, -0.28, 0), new Point3D(0.338, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.338, -0.28, 0), new Point3D(-0.338, -0.28, 0));
            Add(line, curBlock);

            return curBlock;
        }

        /// <summary>
        /// Creates the transverse impedance symbol
        /// </summary>
        /// <returns>Block</returns>
        public Block CreateTransverseImpedance()
        {
            // A rectangle 0.28 wide and 0.676 tall below y 0 has a short stem down to y -0.769,
            // then three bars 0.418, 0.258 and 0.096 wide, spaced 0.089 apart. Every entity is
            // translated.
            Block curBlock = new(SymbolType.TransverseImpedance.ToString());


            Entity line = new Line(new Point3D(-0.14, -0.676, 0), new Point3D(-0.14, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.14, 0, 0), new Point3D(0.14, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.14, -0.676, 0), new Point3D(0.14, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.14, -0.676, 0), new Point3D(0.14, -0.676, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0, -0.676, 0), new Point3D(0, -0.769, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.209, -0.769, 0), new Point3D(0.209, -0.769, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.129, -0.858, 0), new Point3D(0.129, -0.858, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.048, -0.947, 0), new Point3D(0.048, -0.947, 0));
            Add(line, curBlock);

            return curBlock;
        }

        private Block CreateTransverseSPD()
        {
            // Same geometry as CreateTransverseImpedance, plus two lines from the rectangle's top
            // corners meeting at (0, -0.25), which form a V inside it.
            Block curBlock = new(SymbolType.TransverseSPD.ToString());


            Entity line = new Line(new Point3D(-0.14, -0.676, 0), new Point3D(-0.14, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.14, 0, 0), new Point3D(0.14, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.14, -0.676, 0), new Point3D(0.14, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.14, -0.676, 0), new Point3D(0.14, -0.676, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0, -0.676, 0), new Point3D(0, -0.769, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.209, -0.769, 0), new Point3D(0.209, -0.769, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.129, -0.858, 0), new Point3D(0.129, -0.858, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.048, -0.947, 0), new Point3D(0.048, -0.947, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.14, 0, 0), new Point3D(0, -0.25, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0, -0.25, 0), new Point3D(0.14, 0, 0));
            Add(line, curBlock);

            return curBlock;
        }

        private Block CreateLongitudinalSPD()
        {
            // Same rectangle as CreateLongitudinalImpedance, plus two lines from its left corners
            // meeting at (-0.088, -0.14), which form a triangle pointing into the rectangle.
            Block curBlock = new(SymbolType.LongitudinalSPD.ToString());


            Entity line = new Line(new Point3D(-0.338, -0.28, 0), new Point3D(-0.338, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.338, 0, 0), new Point3D(-0.338, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.338, -0.28, 0), new Point3D(0.338, 0, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(0.338, -0.28, 0), new Point3D(-0.338, -0.28, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.338, -0.28, 0), new Point3D(-0.088, -0.14, 0));
            Add(line, curBlock);

            line = new Line(new Point3D(-0.088, -0.14, 0), new Point3D(-0.338, 0, 0));
            Add(line, curBlock);
            return curBlock;
        }

        private Block CreateExternalEMFseimp()
        {
            Block curBlock = new(SymbolType.ExternalEMF.ToString());

            Entity line = new Line(new Point3D(-0.28, -0.5, 0), new Point3D(0.28, -0.5, 0));
            Add(line, curBlock);

            Entity circle = new Circle(new Point3D(0, -0.5, 0), 0.35);
            Add(circle, curBlock);

            return curBlock;
        }

        private Block CreateXSymbol()
        {
            // Two diagonals of a 0.48 by 0.8 box cross at the origin. They are not translated, so
            // the cross stays centered on the insertion point.
            Block curBlock = new(SymbolType.XSymbol.ToString());

            Entity Arrow = new Line(new(-0.24, -0.4, 0), new(0.24, 0.4, 0));
            Add(Arrow, curBlock, false);

            Arrow = new Line(new(-0.24, 0.4, 0), new(0.24, -0.4, 0));
            Add(Arrow, curBlock, false);
            return curBlock;
        }

        private Block CreateInfiniteLength()
        {
            // Two lines cross at (-0.053, -0.5), and two arcs close their ends, reaching out to x
            // -0.255 on the left and x 0.149 on the right, which gives a looped figure. Every
            // entity has weight 5 and is shifted by translateMixinan.
            Block curBlock = new(SymbolType.InfiniteLength.ToString());

            Entity Arrow = new Line(new(-0.128, -0.591, 0), new(0.022, -0.409, 0));
            Arrow.LineWeight = 5;
            // LineWeightMethod byEntity keeps the weight of 5 on this entity, because the Add
            // overload only changes ColorMethod.
            Arrow.LineWeightMethod = colorMethodType.byEntity;
            Add(Arrow, curBlock);

            Arrow = new Line(new(-0.128, -0.409, 0), new(0.022, -0.591, 0));
            Arrow.LineWeight = 5;
            Arrow.LineWeightMethod = colorMethodType.byEntity;
            Add(Arrow, curBlock);

            Arrow = new Arc(Plane.XY, new Point2D(-0.255, -0.5), new Point2D(-0.128, -0.409), new Point2D(-0.128, -0.591));
            Arrow.LineWeight = 5;
            Arrow.LineWeightMethod = colorMethodType.byEntity;
            Add(Arrow, curBlock);

            Arrow = new Arc(Plane.XY, new Point2D(0.149, -0.5), new Point2D(0.022, -0.591), new Point2D(0.022, -0.409));
            Arrow.LineWeight = 5;
            Arrow.LineWeightMethod = colorMethodType.byEntity;
            Add(Arrow, curBlock);

            return curBlock;
        }

    }

    internal static class SymbolResources
    {
        /// <summary>
        /// Keyed by the same SymbolType values whose names label the blocks built in SymbolBlocks,
        /// with one entry for each of the nine symbols.
        /// </summary>
        internal static Dictionary<SymbolType, string> SymbolToUnicode { get; private set; } = new()
        {
            {SymbolType.InjectionPoint, LB.O(67)},
            {SymbolType.ReferencePoint, LB.O(70)},
            {SymbolType.LongitudinalImpedance, LB.O(73)},
            {SymbolType.TransverseImpedance, LB.O(76)},
            {SymbolType.ExternalEMF, LB.O(79)},
            {SymbolType.LongitudinalSPD, LB.O(82)},
            {SymbolType.TransverseSPD, LB.O(85)},
            {SymbolType.InfiniteLength, LB.O(88)},
            {SymbolType.XSymbol, LB.O(91)}
        };

        /// <summary>
        /// Created once with the static class and then shared. It is size 10 in regular style, with
        /// its family name taken from LB.O(94).
        /// </summary>
        internal static Font XglTahomaFont { get; private set; } = new Font(LB.O(94), 10, FontStyle.Regular);
        internal static Plane GetPlane(SymbolType symbolType)
        {
            // ReferencePoint is drawn in the XZ plane, and every other symbol in XY.
            return symbolType == SymbolType.ReferencePoint ? Plane.XZ : Plane.XY;
        }
    }
}
