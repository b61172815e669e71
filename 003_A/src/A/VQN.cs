namespace A
{
    /// <summary>
    /// Project data helpers. NN writes the changes made in the forms to the project's working
    /// database (callers catch and show database errors; saving the project file comes after).
    /// </summary>
    public static class VQN
    {
        public static void NN(IG app)
        {
            app.Project.ctx.SaveChanges();
        }
    }
}
