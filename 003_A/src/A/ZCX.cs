namespace A
{
    /// <summary>One entry of the chat window (SB): the question, the answer, the answer's message id and, for history entries, the date line.</summary>
    public class ZCX
    {
        public string Question { get; set; }
        public string Answer { get; set; }
        public string MessageId { get; set; }
        public string DateTime { get; set; } = "";

        public ZCX(string question, string answer, string messageId)
        {
            Question = question;
            Answer = answer;
            MessageId = messageId;
        }
    }
}
