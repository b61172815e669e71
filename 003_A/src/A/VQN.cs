namespace A
{
    /// <summary>
    /// Soil and project helpers of the windows. NN writes the pending changes of the open project
    /// to its database.
    /// </summary>
    public static class VQN
    {
        public static void NN(IG app)
        {
            YB.O(app);
        }
    }
}
