/*
 * Builds an MDI container with an OJX over it and passes O a TextBox captioned "graph A" and a
 * plain Form captioned "other". It then checks what O<T> returns for each caption and type.
 */
using System.Windows.Forms;
using A;
using Xunit;

namespace Tests.Part003
{
    public class DocumentsTests
    {
        [Fact]
        public void OpenDocumentsFoundByCaption()
        {
            using (var main = new Form { IsMdiContainer = true })
            {
                var documents = new OJX(main);
                var box = new TextBox();
                documents.O(box, "graph A");
                documents.O(new Form(), "other");
                // Only the TextBox under "graph A" is expected, and it must be the same instance
                // that was passed in.
                Assert.Same(box, Assert.Single(documents.O<TextBox>("graph A")));
                Assert.Empty(documents.O<TextBox>("other"));
                Assert.Equal(2, documents.O<Form>("").Count);
            }
        }
    }
}
