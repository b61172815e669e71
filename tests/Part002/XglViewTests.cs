using GlmNet;
using XglLibrary.Classes;
using XglLibrary.Classes.General;
using XglLibrary.Classes.HelpersAndGlobals;
using Xunit;

namespace Tests.Part002
{
    public class XglViewTests
    {
        [Fact]
        public void PointProjectedToScreenIsPickedBack()
        {
            var vp = new XglViewPort(ViewPortNames.CadScreen, 400, 300);
            var camera = new XglCamera(new vec3(0, 0, 10), new vec3(0, 1, 0));
            Assert.Equal(10f, camera.Eye().z, 3);
            vp.ViewMtx = camera.GetViewMatrix();
            vp.ProjectionMtx = glm.perspective(XglHelper.Rad(45f), vp.AspectRatio, 0.1f, 100f);
            mat4 modelView = vp.ModelMtx * vp.ViewMtx;

            // The origin lies on the line of sight, so it lands in the middle of the viewport.
            vec3 centre = XglHelper.GetScreenCoords(new vec3(0, 0, 0), modelView, vp.ProjectionMtx, vp.GetVPVector());
            Assert.Equal(200f, centre.x, 2);
            Assert.Equal(150f, centre.y, 2);

            // A point up and right shows right of and above the centre (screen Y grows downward) ...
            var point = new vec3(1.5f, 2f, -3f);
            vec3 screen = XglHelper.GetScreenCoords(point, modelView, vp.ProjectionMtx, vp.GetVPVector());
            Assert.True(screen.x > 200 && screen.y < 150);
            // ... and is picked back from its screen position and depth.
            vec3 back = XglHelper.GetWorldCoords(screen, modelView, vp.ProjectionMtx, vp.GetVPVector());
            Assert.Equal(point.x, back.x, 2);
            Assert.Equal(point.y, back.y, 2);
            Assert.Equal(point.z, back.z, 2);
        }
    }
}
