/*
 * Records network-scheme edits as a stack of entries and reverses them on request. Callers push an
 * entry holding the affected object, the kind of operation and an optional mark, and each push,
 * clear or undo raises fgd. AN pops the run of top entries that share one mark and sends each to
 * UndoCreate, UndoModify or UndoDelete. Those methods act on the NetsCell and NetsBus sets of the
 * project context held by the IApplication given to the constructor. After the run, AN calls YB.O
 * and raises fgd and then fge, while entries whose object is neither a NetsCell nor a NetsBus are
 * popped but change nothing.
 */
using System;
using System.Collections.Generic;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using System.Linq;
using PRIROBEXLibrary.Classes;
using ValvoZa.Classes;

namespace A
{
    public class NetsSchemeHistory
    {
    /// <summary>
    /// Supplies the project context that every undo step reads; it is set once, in the constructor.
    /// </summary>
    IApplication _dao;
    /// <summary>
    /// The 100 is only an initial capacity: the stack grows past it, and nothing here trims old
    /// entries.
    /// </summary>
    Stack<IWN> _undoStack = new Stack<IWN>(100);

    /// <summary>
    /// Raised after every clear, push and undo.
    /// </summary>
    public EventHandler fgd;
    /// <summary>
    /// Raised only at the end of AN, after fgd.
    /// </summary>
    public EventHandler fge;

    public NetsSchemeHistory(IApplication DAO)
    {
        _dao = DAO;
    }

    /// <summary>
    /// Returns the live stack itself, so pushes or pops made through this property raise neither
    /// event.
    /// </summary>
    public Stack<IWN> UndoStack
    {
            get { return _undoStack; }
    }



    /// <summary>
    /// Empties the history and raises fgd; no entry is undone.
    /// </summary>
    public void O()
    {
            _undoStack.Clear();

            // The delegate is copied to a local so that the null check and the call use the same
            // value even if a handler is removed in between.
            EventHandler hWO = fgd;
        if (hWO != null) hWO(this, EventArgs.Empty);
        }

    /// <summary>
    /// Marks group entries for undo: pushes made one after another with the default empty mark
    /// share a mark, so one AN call undoes all of them together.
    /// </summary>
    public void O(object item, DataOperation operation, string mark = "")
    {
            _undoStack.Push(new IWN(item, operation, mark));

            EventHandler bWO = fgd;
        if (bWO != null) bWO(this, EventArgs.Empty);
        }

    /// <summary>
    /// When the stack is empty this returns at once and raises no event.
    /// </summary>
    public void AN()
    {
        if (_undoStack.Count == 0)
        {
            return;
        }

        // Peek leaves the top entry in place; here it is read only for its mark, and the loop
        // below pops it.
        var aVN = _undoStack.Peek();

        // Counts only the contiguous run of entries from the top that share the top entry's mark;
        // entries with that mark lower down, below entries with other marks, are not counted.
        int bes = _undoStack.TakeWhile(x => x.Mark == aVN.Mark).Count();

        // Example: marks from the top down of "b","b","a","b" give a count of 2, so the two top
        // "b" entries are popped newest first and the "a" entry becomes the new top.
        for (int i = 0; i < bes; i++)
        {
                aVN = _undoStack.Pop();

            // An entry whose operation is none of the three handled here is popped and dropped.
            if (aVN.Operation == DataOperation.Create)
            {
                    UndoCreate(aVN);
            }
            else if (aVN.Operation == DataOperation.Modify)
            {
                    UndoModify(aVN);
            }
            else if (aVN.Operation == DataOperation.Delete)
            {
                    UndoDelete(aVN);
            }
        }

            // Runs once per AN call, after the whole run has been reversed, not once per entry.
            YB.O(_dao, false);


            EventHandler bWO = fgd;
        if (bWO != null) bWO(this, EventArgs.Empty);

            EventHandler hNO = fge;
        if (hNO != null) hNO(this, EventArgs.Empty);
        }

    /// <summary>
    /// Reverses a creation by removing the stored object, but only when an entity with the same ID
    /// is still in the set; otherwise the entry has no effect.
    /// </summary>
    private void UndoCreate(IWN item)
    {
        // 先把处理过的改回去
        var ctx = _dao.Project.ctx;
        if (item.Item is NetsCell)
        {
            var netsCell = item.Item as NetsCell;
            var x = ctx.NetsCell.Any(p => p.ID == netsCell.ID);
            if (x)
            {
                // The stored instance is passed to Remove, not the instance matched by the query.
                ctx.NetsCell.Remove(item.Item as NetsCell);
            }
            return;
        }
        else if (item.Item is NetsBus)
        {
            var netsBus = item.Item as NetsBus;
            var x = ctx.NetsBus.Any(p => p.ID == netsBus.ID);
            if (x)
            {
                var y = ctx.NetsBus.Remove(item.Item as NetsBus);
            }
        }
    }

    /// <summary>
    /// Reverses a deletion by adding the stored instance back, without checking whether its ID is
    /// already present.
    /// </summary>
    private void UndoDelete(IWN item)
    {
        // 先把处理过的改回去
        var ctx = _dao.Project.ctx;
        if (item.Item is NetsCell)
        {
            var netsCell = item.Item as NetsCell;
            var x = ctx.NetsCell.Add(netsCell);
        }
        else if (item.Item is NetsBus)
        {
            var netsBus = ctx.NetsBus.Add((item.Item as NetsBus));
        }

    }

    // 按理说只有网元才需要修改，其他对象不应该需要修改,
    private void UndoModify(IWN item)
    {
        var ctx = _dao.Project.ctx;
        // 把原来的修改一下
        if (item.Item is NetsCell)
        {
            var netsCell = item.Item as NetsCell;
            // The element type comes from the stored copy's IDType and selects both the per-type
            // call and the port class used below.
            var type = (NetsCellTypeMap)netsCell.IDType;

            // SingleOrDefault yields null when no live entity has this ID and throws when more
            // than one has it.
            var x = ctx.NetsCell.SingleOrDefault(p => p.ID == netsCell.ID);

            QQN.O(x, netsCell, true);

            object aIN = UFX.je(x);
            object bIN = UFX.je(netsCell);  // copy过来的设备

            // QQN.O has already been called on x at this point, so an early return here still
            // keeps the effect of that call.
            if (aIN == null || bIN == null)
            {
                return;
            }

            #region 先手动改一下

            // 再把老的复制过来，专用
            switch (type)
            {
                // Each case casts both objects with as, so a mismatch between IDType and the
                // actual classes passes nulls rather than throwing; Node has no per-type call.
                case NetsCellTypeMap.Source:
                    {
                        QQN.NN(aIN as NetsSource, bIN as NetsSource);
                        break;
                    }
                case NetsCellTypeMap.IVS:
                    {
                        QQN.FN(aIN as NetsIVS, bIN as NetsIVS);
                        break;
                    }
                case NetsCellTypeMap.ICS:
                    {
                        QQN.XN(aIN as NetsICS, bIN as NetsICS);
                        break;
                    }
                case NetsCellTypeMap.TransImp:
                    {
                        QQN.RN(aIN as NetsTransImp, bIN as NetsTransImp);
                        break;
                    }
                case NetsCellTypeMap.Line:
                    {
                        QQN.JN(aIN as NetsLine, bIN as NetsLine);
                        break;
                    }
                case NetsCellTypeMap.Cable:
                    {
                        QQN.AN(aIN as NetsCable, bIN as NetsCable);
                        break;
                    }
                case NetsCellTypeMap.Transformer:
                    {
                        QQN.CN(aIN as NetsTransformer, bIN as NetsTransformer);
                        break;
                    }
                case NetsCellTypeMap.Transformer3W:
                    {
                        QQN.UN(aIN as NetsTransformer3W, bIN as NetsTransformer3W);
                        break;
                    }
                case NetsCellTypeMap.LongImp:
                    {
                        QQN.EN(aIN as NetsLongImp, bIN as NetsLongImp);
                        break;
                    }
                case NetsCellTypeMap.Hybrid:
                    {
                        QQN.O(aIN as NetsHybrid, bIN as NetsHybrid); 
                        break;
                    }
                case NetsCellTypeMap.Node:
                    {
                        break;
                    }
            }

            #endregion

            UFX.O(x, ctx);

            // 再把端口也复制过来，
            foreach (var port in UFX.jf(netsCell))
            {
                // Each port is cast directly, so a port whose class does not match IDType throws
                // InvalidCastException; Node ports are skipped.
                switch (type)
                {
                    case NetsCellTypeMap.Source:
                        {
                            // A new port object is built and passed with the stored port to the
                            // per-type call, and the new object, not the stored one, is added to
                            // aIN's collection.
                            var aOO = new NetsSourcePorts();
                            QQN.IN(aOO, (NetsSourcePorts)port);
                            (aIN as NetsSource).NetsSourcePorts.Add(aOO);
                            break;
                        }
                    case NetsCellTypeMap.IVS:
                        {
                            var aPP = new NetsIVSPorts();
                            QQN.BN(aPP, (NetsIVSPorts)port);
                            (aIN as NetsIVS).NetsIVSPorts.Add(aPP);
                            break;
                        }
                    case NetsCellTypeMap.ICS:
                        {
                            var aQQ = new NetsICSPorts();
                            QQN.QN(aQQ, (NetsICSPorts)port);
                            (aIN as NetsICS).NetsICSPorts.Add(aQQ);
                            break;
                        }
                    case NetsCellTypeMap.TransImp:
                        {
                            var aRR = new NetsTransImpPorts();
                            QQN.WN(aRR, (NetsTransImpPorts)port);
                            (aIN as NetsTransImp).NetsTransImpPorts.Add(aRR);
                            break;
                        }
                    case NetsCellTypeMap.Line:
                        {
                            var aSS = new NetsLinePorts();
                            QQN.PN(aSS, (NetsLinePorts)port);
                            (aIN as NetsLine).NetsLinePorts.Add(aSS);
                            break;
                        }
                    case NetsCellTypeMap.Cable:
                        {
                            var aTT = new NetsCablePorts();
                            QQN.VN(aTT, (NetsCablePorts)port);
                            (aIN as NetsCable).NetsCablePorts.Add(aTT);
                            break;
                        }
                    case NetsCellTypeMap.Transformer:
                        {
                            var aUU = new NetsTransformerPorts();
                            QQN.ON(aUU, (NetsTransformerPorts)port);
                            (aIN as NetsTransformer).NetsTransformerPorts.Add(aUU);
                            break;
                        }
                    case NetsCellTypeMap.Transformer3W:
                        {
                            var aWW = new NetsTransformerPorts3W();
                            QQN.ZN(aWW, (NetsTransformerPorts3W)port);
                            (aIN as NetsTransformer3W).NetsTransformerPorts3W.Add(aWW);
                            break;
                        }
                    case NetsCellTypeMap.LongImp:
                        {
                            var aXX = new NetsLongImpPorts();
                            QQN.GN(aXX, (NetsLongImpPorts)port);
                            (aIN as NetsLongImp).NetsLongImpPorts.Add(aXX);
                            break;
                        }
                    case NetsCellTypeMap.Hybrid:
                        {
                            var aYY = new NetsHybridPorts();
                            QQN.KN(aYY, (NetsHybridPorts)port);
                            (aIN as NetsHybrid).NetsHybridPorts.Add(aYY);
                            break;
                        }
                    case NetsCellTypeMap.Node:
                        {
                            break;
                        }
                }
            }
        }
        else if (item.Item is NetsBus)
        {
            // The live bus is found with the same SingleOrDefault rule as cells; the stored bus
            // then calls CopyPropertiesTo with the live bus as its argument.
            var netsBus = item.Item as NetsBus;
            var x = ctx.NetsBus.SingleOrDefault(p => p.ID == netsBus.ID);
            netsBus.CopyPropertiesTo(x);

        }
    }
    
}
}
