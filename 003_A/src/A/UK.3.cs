namespace A {
    using System;
    
    public partial class UK : CD {
        
        private void HN(object O, EventArgs AN) {
            // When the selected drop-down text matches this option, the dependent field is hidden,
            // given a fixed value and locked; any other choice restores it.
            if ((bbd.Text == GDN.O(5929))) {
                BVN.O(baz, bbc, false);
                baz.Text = GDN.O(458);
                baz.Enabled = false;
                // Return early so the unlock below never runs for the matched option.
                return;
            }
            BVN.O(baz, bbc, true);
            baz.Enabled = true;
        }
        
        private void PN() {
            aye.Add(new QWN(ayu, ayh, EJ.O));
            aye.Add(new QWN(ayu, ayi, EJ.X));
            aye.Add(new QWN(ayu, NN, EJ.O));
            ayf.Add(ayu);
            aye.Add(new QWN(aza, XN, EJ.O));
            aye.Add(new QWN(aza, FN, EJ.X));
            aye.Add(new QWN(aza, JN, EJ.O));
            ayf.Add(aza);
            aye.Add(new QWN(azo, azn, EJ.O));
            aye.Add(new QWN(azo, azm, EJ.X));
            aye.Add(new QWN(azo, azl, EJ.O));
            ayf.Add(azo);
        }
        
        /// <summary>
        /// Exits quietly until a project and its ctx exist, so the layout is left untouched before
        /// loading.
        /// </summary>
        public void GN() {
            if (((diy == null) 
                        || (diy.Project == null) 
                        || (diy.Project.ctx == null))) {
                return;
            }
            BVN.O(aya, aye, ayf);
        }
        
        /// <summary>
        /// Disposes ayg only on an explicit dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((ayg != null)) {
                    ayg.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
