/*
 * Tests XglHistory undo and redo on a shared element list. An added line is removed and then
 * restored. A moved line gets back the end point it had when Append was called. Undo stops at the
 * top run of entries. Each test calls Append before it changes a line.
 */
using System.Collections.Generic;
using XglLibrary.Classes;
using Xunit;

namespace Tests.Part002
{
    public class XglHistoryTests
    {
        [Fact]
        public void UndoAndRedoOfAnAddedAndAMovedLine()
        {
            var elements = new List<XglDrawObject>();
            // The history is built on the same list the test fills, so Undo and Redo change
            // `elements` itself, which the asserts then read.
            var history = new XglHistory(ref elements);
            var line = new XglLine(0, 0, 0, 1, 0, 0);
            elements.Add(line);
            history.Append(line, ObjectOperations.Added, "add");

            history.Undo();
            Assert.Empty(elements);
            history.Redo();
            Assert.Single(elements);

            // After redo the line is read back from the list, so the move acts on the object now
            // stored there.
            var live = (XglLine)elements[0];
            history.Append(live, ObjectOperations.Modified, "move");
            live.Pe = new XglVertex(5, 5, 0);
            history.Undo();
            Assert.Equal(1f, ((XglLine)elements[0]).Pe.X);
            Assert.Equal(0f, ((XglLine)elements[0]).Pe.Y);
        }

        [Fact]
        public void RedoOfAnUndoneMoveMovesTheLineAgain()
        {
            var elements = new List<XglDrawObject>();
            var history = new XglHistory(ref elements);
            var line = new XglLine(0, 0, 0, 1, 0, 0);
            elements.Add(line);
            history.Append(line, ObjectOperations.Modified, "move");
            line.Pe = new XglVertex(5, 5, 0);

            // End X goes 1, 5, 1: after a redo, the same entry can still be undone.
            history.Undo();
            Assert.Equal(1f, line.Pe.X);
            history.Redo();
            Assert.Equal(5f, line.Pe.X);
            history.Undo();
            Assert.Equal(1f, line.Pe.X);
        }

        // An unmarked drag, a marked add, another unmarked drag: undo takes back the last drag only.
        [Fact]
        public void UndoTakesBackOnlyTheTopRunOfAMark()
        {
            var elements = new List<XglDrawObject>();
            var history = new XglHistory(ref elements);
            XglLine line = new XglLine(0, 0, 0, 1, 0, 0), added = new XglLine(0, 1, 0, 1, 1, 0);
            elements.Add(line);
            history.Append(line, ObjectOperations.Modified, "");
            line.Pe = new XglVertex(2, 0, 0);
            elements.Add(added);
            history.Append(added, ObjectOperations.Added, "10:00:00");
            history.Append(line, ObjectOperations.Modified, "");
            line.Pe = new XglVertex(3, 0, 0);

            // Undo brings X from 3 back to 2 and keeps both lines, so the labelled add and the
            // first drag stay in place.
            history.Undo();
            Assert.Equal(2f, line.Pe.X);
            Assert.Equal(2, elements.Count);
        }
    }
}
