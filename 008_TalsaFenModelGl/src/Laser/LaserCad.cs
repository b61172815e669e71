namespace TalsaFen.ModelGl.Laser
{
}//namespace    
