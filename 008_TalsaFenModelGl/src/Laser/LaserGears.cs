namespace TalsaFen.ModelGl.Laser
{
}
