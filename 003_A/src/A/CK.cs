using XGSLabData.db;

namespace A
{
    /// <summary>
    /// The material matchers of the cable section drawing (CableEditForm.GenerateImage): each layer's colour
    /// comes from the library material whose ID is the one chosen for that layer, as in the
    /// conductor section drawing of VK (m.ID == id). The matchers are listed in the order the
    /// drawing uses them; the ids are set by the drawing.
    /// </summary>
    internal class CK
    {
        /// <summary>Armour insulation (the outer cover).</summary>
        public int gzq;
        /// <summary>Armour material.</summary>
        public int gzr;
        /// <summary>Screen insulation.</summary>
        public int gzs;
        /// <summary>Conductor insulation.</summary>
        public int gzt;
        /// <summary>Screen material.</summary>
        public int gzu;
        /// <summary>Conductor material.</summary>
        public int gzv;

        /// <summary>Cover.</summary>
        public bool O(LibMaterials m) => m.ID == gzq;
        /// <summary>Armour.</summary>
        public bool AN(LibMaterials m) => m.ID == gzr;
        /// <summary>Interstitial covering of a screened cable.</summary>
        public bool NN(LibMaterials m) => m.ID == gzs;
        /// <summary>Interstitial covering of a cable without screen.</summary>
        public bool XN(LibMaterials m) => m.ID == gzt;
        /// <summary>Screen of the first conductor.</summary>
        public bool FN(LibMaterials m) => m.ID == gzu;
        /// <summary>Covering of the first conductor.</summary>
        public bool JN(LibMaterials m) => m.ID == gzt;
        /// <summary>First conductor.</summary>
        public bool EN(LibMaterials m) => m.ID == gzv;
        /// <summary>Screen of the second conductor.</summary>
        public bool CN(LibMaterials m) => m.ID == gzu;
        /// <summary>Covering of the second conductor.</summary>
        public bool UN(LibMaterials m) => m.ID == gzt;
        /// <summary>Second conductor.</summary>
        public bool RN(LibMaterials m) => m.ID == gzv;
        /// <summary>Screen of the third conductor.</summary>
        public bool VN(LibMaterials m) => m.ID == gzu;
        /// <summary>Covering of the third conductor.</summary>
        public bool IN(LibMaterials m) => m.ID == gzt;
        /// <summary>Third conductor.</summary>
        public bool QN(LibMaterials m) => m.ID == gzv;
    }
}
