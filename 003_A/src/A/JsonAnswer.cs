namespace A
{
    /// <summary>The chat service's answer to a question (SB parses it from JSON): the answer text and its message id.</summary>
    public class JsonAnswer
    {
        public string answer { get; set; }
        public string message { get; set; }
    }

    /// <summary>One question of the chat service's history (SB parses a JSON list of them).</summary>
    public class JsonHistoryItem
    {
        public string question { get; set; }
        public string answer { get; set; }
        public System.DateTime createdAt { get; set; }
    }
}
