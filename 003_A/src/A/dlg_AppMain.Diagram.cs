/*
 * Fills the per-port editing tables for one kind of network cell, chosen from a passed cell type
 * or, when none is passed, from the selector value buh.O. For each supported type it puts a fresh
 * record object into that type's field, copies a few of its values into text inputs, and builds
 * one row per port. A row is copied from the stored port of the same number when exactly one cell
 * holding exactly one record of that type is given; otherwise it is a new row numbered from 1.
 * Cable and Hybrid cells build a second list, of per-conductor ports taken from library data. Each
 * case ends with RN and three calls on its own grid control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XGSLabGlobals.Enums;

namespace A {
    public partial class OH : CD {
        /// <summary>
        /// Every case except NOTDEFINED and default reads cells[0], so cells must hold at least one
        /// element. An empty list throws ArgumentOutOfRangeException before any row is added.
        /// exists starts false and is set only by the Line, Cable and Hybrid cases.
        /// </summary>
        private void VN(int nPorts, System.Collections.Generic.List<XGSLabData.db.NetsCell> cells, XGSLabData.db.NetsCellType cellType = null) {
          XGSLabGlobals.Enums.CellType selectedType;
          Boolean exists = false;
          // With no explicit type, the current value of buh.O is cast to the enum. A passed record
          // type uses its numeric ID cast the same way, so ID values must line up with CellType
          // members.
          if (cellType == null) {
            selectedType = (XGSLabGlobals.Enums.CellType)buh.O;
          } else {
            selectedType = (XGSLabGlobals.Enums.CellType)cellType.ID;
          }
          
          // The type-specific fields (bse, bsg, bsf, bsl, bsh, bsm, bsi, bsk, bsj, bsn) and the
          // row collections are written here. Only the ones for the selected case change on a
          // given call.
          switch (selectedType) {
            case XGSLabGlobals.Enums.CellType.Source:
              // The new Source record's Ze_Re, Le and Ce are shown as plain ToString text in bwm's
              // NN, XN and FN, before any ports are built.
              bse = new XGSLabData.db.NetsSource(true);
              bwm.NN = bse.Ze_Re.ToString();
              bwm.XN = bse.Le.ToString();
              bwm.FN = bse.Ce.ToString();
              ((DevExpress.XtraLayout.BaseLayoutItem)btg).Expanded = true;

              // Ports are numbered from 1, so nPorts = 3 gives rows 1, 2 and 3 in that order. A
              // stored port with no matching number is replaced by a new row, which keeps the row
              // count equal to nPorts.
              for (int i = 0; i < nPorts; i++) {
                MP newPort = new MP { Port = i + 1 };
                // If the first cell holds no Source record, new rows are used. Stored data is
                // copied only in the one-cell, one-record case below. With several cells, or
                // several records, every row is new.
                if (cells[0].NetsSource.Count == 0) {
                  brs.Add(newPort);
                } else {
                  if (cells.Count == 1) {
                    if (cells[0].NetsSource.Count == 1) {
                      // SingleOrDefault returns null when no stored port has this number and
                      // throws InvalidOperationException when two share it. Port numbers within
                      // one record must therefore be unique.
                      var dbPort = cells[0].NetsSource.First().NetsSourcePorts.SingleOrDefault(dd => dd.Port == i + 1);
                      if (dbPort != null) {
                        MP loadedPort = new MP();
                        // The stored values are copied into a separate MP through IDN, with diy.VN
                        // passed along, and that copy is added to brs.
                        loadedPort.IDN(dbPort, diy.VN);
                        brs.Add(loadedPort);
                      } else {
                        brs.Add(newPort);
                      }
                    } else {
                      brs.Add(newPort);
                    }
                  } else {
                    brs.Add(newPort);
                  }
                }                
              }
              // RN and the grid-control calls run only after the row list is complete.
              // SetComplexNotation takes the current selected index of bww, so every cell type
              // follows the same notation choice.
              RN(XGSLabGlobals.Enums.CellType.Source);
               buo.SetNPorts(nPorts); buo.SetType(XGSLabGlobals.Enums.CellType.Source); buo.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.IVS:
              // IVS follows the Source pattern, with no text inputs to fill. Rows go into bru and
              // stored ports are copied through KP.IDN.
              bsg = new XGSLabData.db.NetsIVS();
              ((DevExpress.XtraLayout.BaseLayoutItem)btg).Expanded = true;
              for (int i = 0; i < nPorts; i++) {
                KP newPort = new KP();
                newPort.Port = i + 1;
                if (cells[0].NetsIVS.Count == 0) {
                  bru.Add(newPort);
                } else {
                  if (cells.Count == 1) {
                    if (cells[0].NetsIVS.Count == 1) {
                      var dbPort = cells[0].NetsIVS.First().NetsIVSPorts.SingleOrDefault(dd => dd.Port == i + 1);
                      if (dbPort != null) {
                        KP loadedPort = new KP();
                        loadedPort.IDN(dbPort);
                        bru.Add(loadedPort);
                      } else {
                        bru.Add(newPort);
                      }
                    } else {
                      bru.Add(newPort);
                    }
                  } else {
                    bru.Add(newPort);
                  }
                }
              }
              RN(XGSLabGlobals.Enums.CellType.IVS);
              bul.SetNPorts(nPorts); bul.SetType(XGSLabGlobals.Enums.CellType.IVS); bul.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.ICS:
              // ICS uses the same selection rules as Source. Rows go into brt, and stored ports
              // are copied with CopyFrom instead of IDN.
              bsf = new XGSLabData.db.NetsICS();
              ((DevExpress.XtraLayout.BaseLayoutItem)btg).Expanded = true;
              for (int i = 0; i < nPorts; i++) {
                WP newPort = new WP();
                newPort.Port = i + 1;
                if (cells[0].NetsICS.Count == 0) {
                  brt.Add(newPort);
                } else {
                  if (cells.Count == 1) {
                    if (cells[0].NetsICS.Count == 1) {
                      var dbPort = cells[0].NetsICS.First().NetsICSPorts.SingleOrDefault(dd => dd.Port == i + 1);
                      if (dbPort != null) {
                        WP loadedPort = new WP();
                        loadedPort.CopyFrom(dbPort);
                        brt.Add(loadedPort);
                      } else {
                        brt.Add(newPort);
                      }
                    } else {
                      brt.Add(newPort);
                    }
                  } else {
                    brt.Add(newPort);
                  }
                }

              }
              RN(XGSLabGlobals.Enums.CellType.ICS);
              bun.SetNPorts(nPorts); bun.SetType(XGSLabGlobals.Enums.CellType.ICS);bun.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.Impedance:
              // Impedance fills bwo from the new NetsTransImp exactly as Source fills bwm. Stored
              // ports are copied with CopyFrom, which receives diy itself.
              bsl = new XGSLabData.db.NetsTransImp(true);
              bwo.NN = bsl.Ze_Re.ToString();
              bwo.XN = bsl.Le.ToString();
              bwo.FN = bsl.Ce.ToString();
              ((DevExpress.XtraLayout.BaseLayoutItem)btg).Expanded = true;

              for (int i = 0; i < nPorts; i++) {
                AG newPort = new AG();
                newPort.Port = i + 1;
                if (cells[0].NetsTransImp.Count == 0) {
                  brv.Add(newPort);
                } else {
                  if (cells.Count == 1) {
                    if (cells[0].NetsTransImp.Count == 1) {
                      var dbPort = cells[0].NetsTransImp.First().NetsTransImpPorts.SingleOrDefault(dd => dd.Port == i + 1);
                      if (dbPort != null) {
                        AG loadedPort = new AG();
                        loadedPort.CopyFrom(dbPort, diy);
                        brv.Add(loadedPort);
                      } else {
                        brv.Add(newPort);
                      }
                    } else {
                      brv.Add(newPort);
                    }
                  } else {
                    brv.Add(newPort);
                  }
                }

              }
              RN(XGSLabGlobals.Enums.CellType.Impedance);
              bud.SetNPorts(nPorts); bud.SetType(XGSLabGlobals.Enums.CellType.Impedance);bud.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.Line:
              // SingleOrDefault(RN) tests the locally tracked Line records against the predicate
              // RN. When one matches, bsh is left as it is rather than replaced. The call throws
              // if more than one record matches.
              if (diy.Project.ctx.NetsLine.Local.SingleOrDefault(RN) != null) {
                exists = true;
              }
              // Only when no match exists does bsh get a new record with defaults: 1 section, span
              // 1, Rho 100, Temp 75, Eps 6, and the link flag set.
              if (!exists) {
                bsh = new XGSLabData.db.NetsLine();
                bsh.NSection = 1;
                bsh.Span = 1;
                bsh.Rho = 100;
                bsh.Temp = 75;
                bsh.Eps = 6;
                bsh.OHEWLink = true;
              }
              // Rho and Eps are formatted with HFX.CJ, while Temp and Span use HFX.JJ, so the two
              // pairs can show different number formats.
              buv.NN = bsh.Rho.ToString(HFX.CJ);
              but.NN = bsh.Eps.ToString(HFX.CJ);
              buu.NN = bsh.Temp.ToString(HFX.JJ);
              bvj.NN = bsh.Span.ToString(HFX.JJ);
              bwg.Checked = bsh.OHEWLink;

              for (int i = 0; i < nPorts; i++) {
                YP newPort = new YP();
                newPort.Port = i + 1;
                // Unlike the cases above, the cell count is tested before cells[0]. Any multi-cell
                // call therefore gives new rows without reading the first cell's Line list.
                if (cells.Count > 1) {
                  brx.Add(newPort);
                } else if (cells[0].NetsLine.Count == 0) {
                  brx.Add(newPort);
                } else if (cells.Count == 1) {
                  if (cells[0].NetsLine.Count == 1) {
                    var dbPort = cells[0].NetsLine.First().NetsLinePorts.SingleOrDefault(dd => dd.Port == i + 1);
                    if (dbPort != null) {
                      YP loadedPort = new YP();
                      loadedPort.IDN(dbPort, diy.VN);
                      brx.Add(loadedPort);
                    } else {
                      brx.Add(newPort);
                    }
                  }
                }
              }
              RN(XGSLabGlobals.Enums.CellType.Line);
              bvh.SetNPorts(nPorts); bvh.SetType(XGSLabGlobals.Enums.CellType.Line);bvh.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.Cable:
              // For Cable, nPorts is read as the number of cables, and cableCount keeps that
              // value. nPorts itself is reused later as a running port counter.
              int cableCount = nPorts;
              SP cablePort = new SP();
              List<XGSLabData.db.NetsCablePorts> existingCablePorts = new List<XGSLabData.db.NetsCablePorts>();
              List<XGSLabData.db.NetsCablePorts> firstCablePorts = new List<XGSLabData.db.NetsCablePorts>();
              // The library cable records are copied into a list once. Both the cable-row phase
              // and the port phase look up codes in this same snapshot.
              List<XGSLabData.db.LibCables> libCables = diy.Project.ctx.LibCables.Local.ToList<XGSLabData.db.LibCables>();
              if (diy.Project.ctx.NetsCable.Local.SingleOrDefault(RN) != null) {
                exists = true;
              }
              // A new Cable record gets Rho 100, Temp 90 and Eps 6 only when no tracked record
              // matched RN. Otherwise the current bsm is shown.
              if (!exists) {
                bsm = new XGSLabData.db.NetsCable();
                bsm.Rho = 100;
                bsm.Temp = 90;
                bsm.Eps = 6;
              }
              bvn.NN = bsm.Rho.ToString(HFX.CJ);
              bvm.NN = bsm.Eps.ToString(HFX.CJ);
              bvl.NN = bsm.Temp.ToString(HFX.JJ);

              // First phase: one row per cable is built into bsc, with IDCable running from 1 to
              // cableCount.
              for (int i = 0; i < cableCount; i++) {
                VWN newCable = new VWN();
                newCable.IDCable = i + 1;
                if (cells.Count > 1) {
                  bsc.Add(newCable);
                } else if (cells[0].NetsCable.Count == 0) {
                  bsc.Add(newCable);
                } else if (cells.Count == 1) {
                  if (cells[0].NetsCable.Count == 1) {
                    // For cable i, stored ports with Part 0 and Port equal to i + 1 are collected.
                    // The first of them supplies the values, copied into a fresh SP with a final
                    // argument of 0.
                    firstCablePorts = cells[0].NetsCable.First().NetsCablePorts.Where(dd => dd.Part == 0 && dd.Port == i + 1).ToList();
                    if (firstCablePorts.Count > 0)
                      (cablePort = new SP()).CopyFrom(firstCablePorts.First(), 0);
                    else
                      cablePort = null;
                    if (cablePort != null) {
                      // The loaded row is built from the stored port's cell ID, cable, item, code
                      // and x and z coordinates, plus the library cable's cndr_rc. SingleOrDefault
                      // throws if two library records share the code.
                      var libCable = libCables.SingleOrDefault(Con => Con.IDLib == cablePort.Code);
                      if (libCable != null) {
                        var loadedCable = new VWN(cablePort.NetsCable.IDCell, cablePort.Cable, cablePort.IDItem, cablePort.Code, cablePort.x, cablePort.z, libCable.cndr_rc);
                        if (loadedCable != null)
                          bsc.Add(loadedCable);
                      }
                    } else {
                      bsc.Add(newCable);
                    }
                  }
                }
              }
              // Second phase: for every row now in bsc, port rows are appended to bry, either from
              // stored ports or generated from the library cable that the row's Code names.
              foreach (VWN cable in bsc) {
                var libCable = libCables.SingleOrDefault(Con => Con.IDLib == cable.Code);
                // Stored ports are searched across every locally tracked NetsCablePorts entry with
                // this cable number, not only those of the first cell.
                existingCablePorts = diy.Project.ctx.NetsCablePorts.Local.Where(Con => Con.Cable == cable.IDCable).ToList<XGSLabData.db.NetsCablePorts>();
                if (existingCablePorts.Count() > 0) {
                  // When stored ports exist, nPorts is set to their count rather than increased.
                  // Numbering for any later generated cable continues from that count.
                  nPorts = existingCablePorts.Count();
                  foreach (XGSLabData.db.NetsCablePorts dbPort in existingCablePorts) {
                    SP loadedPort = new SP();
                    loadedPort.CopyFrom(dbPort, 0);
                    bry.Add(loadedPort);
                  }
                } else {
                  if (libCable != null) {

                    // Each conductor gets one port, followed at once by a screen port when the
                    // library cable has a screen. Example: nPorts still holds 2 (the cable count),
                    // cndr_n = 3 and a screen is present. The ports are then Conductor 3, Screen
                    // 4, Conductor 5, Screen 6, Conductor 7, Screen 8, leaving nPorts at 8.
                    for (int i = 0; i < libCable.cndr_n; i++) {
                      nPorts++;
                      var AParam3 = new SP {
                        Code = cable.Code,
                        IDItem = cable.IDItem,
                        Cable = cable.IDCable,
                        x = cable.X,
                        z = cable.Z,
                        Port = nPorts,
                        Part = CablePart.Conductor.ToString()
                      };
                      var param = AParam3;

                      bry.Add(param);
                      // A screen counts as present when its material is set and non-zero, or when
                      // its insulation, r, l or c value is non-zero.
                      if ((libCable.scrn_material.HasValue && libCable.scrn_material != 0) || libCable.scrn_insulation != 0 || libCable.scrn_r != 0 || libCable.scrn_l != 0 || libCable.scrn_c != 0) {
                        nPorts++;
                        var AParam2 = new SP {
                          Code = cable.Code,
                          IDItem = cable.IDItem,
                          Cable = cable.IDCable,
                          x = cable.X,
                          z = cable.Z,
                          Port = nPorts,
                          Part = CablePart.Screen.ToString()
                        };
                        var param2 = AParam2;

                        bry.Add(param2);
                      }
                    }
                    // The armor test runs once per cable, after the conductor loop. At most one
                    // Armor port is added, numbered after the last conductor or screen port.
                    if ((libCable.armr_material.HasValue && libCable.armr_material != 0) || libCable.armr_insulation != 0 || libCable.armr_r != 0 || libCable.armr_l != 0 || libCable.armr_c != 0) {
                      nPorts++;
                      var param4 = new SP {
                        Code = cable.Code,
                        IDItem = cable.IDItem,
                        Cable = cable.IDCable,
                        x = cable.X,
                        z = cable.Z,
                        Port = nPorts,
                        Part = CablePart.Armor.ToString()
                      };
                      bry.Add(param4);
                    }
                  } else {
                    // A cable whose code is not in the library gets one bare port carrying only
                    // its cable number and the next port number.
                    nPorts++;
                    cablePort = new SP();
                    cablePort.Cable = cable.IDCable;
                    cablePort.Port = nPorts;
                    bry.Add(cablePort);
                  }
                }
              }
              // The final nPorts, not the cable count, is passed to bvt, so the grid is sized by
              // the ports generated or loaded.
              RN(XGSLabGlobals.Enums.CellType.Cable);
              bvt.SetNPorts(nPorts); bvt.SetType(XGSLabGlobals.Enums.CellType.Cable);bvt.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.Transformer:
              // Transformer calls RN(nPorts, false) before the rows are built. Otherwise it uses
              // the same one-cell, one-record copying, through DP.CopyFrom, into bsa.
              bsi = new XGSLabData.db.NetsTransformer();
              RN(nPorts, false);
              ((DevExpress.XtraLayout.BaseLayoutItem)btg).Expanded = true;
              for (int i = 0; i < nPorts; i++) {
                DP newPort = new DP();
                newPort.Port = i + 1;
                if (cells[0].NetsTransformer.Count == 0) {
                  bsa.Add(newPort);
                } else {
                  if (cells.Count == 1) {
                    if (cells[0].NetsTransformer.Count == 1) {
                      var dbPort = cells[0].NetsTransformer.First().NetsTransformerPorts.SingleOrDefault(dd => dd.Port == i + 1);
                      if (dbPort != null) {
                        DP loadedPort = new DP();
                        loadedPort.CopyFrom(dbPort);
                        bsa.Add(loadedPort);
                      } else {
                        bsa.Add(newPort);
                      }
                    } else {
                      bsa.Add(newPort);
                    }
                  } else {
                    bsa.Add(newPort);
                  }
                }
              }
              RN(XGSLabGlobals.Enums.CellType.Transformer);
              bvf.SetNPorts(nPorts); bvf.SetType(XGSLabGlobals.Enums.CellType.Transformer);bvf.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.LongImpedance:
              // LongImpedance rows go into brw. Stored ports are copied through HP.IDN, which
              // receives diy, not diy.VN.
              bsk = new XGSLabData.db.NetsLongImp();
              ((DevExpress.XtraLayout.BaseLayoutItem)btg).Expanded = true;
              for (int i = 0; i < nPorts; i++) {
                HP newPort = new HP();
                newPort.Port = i + 1;
                if (cells[0].NetsLongImp.Count == 0) {
                  brw.Add(newPort);
                } else {
                  if (cells.Count == 1) {
                    if (cells[0].NetsLongImp.Count == 1) {
                      var dbPort = cells[0].NetsLongImp.First().NetsLongImpPorts.SingleOrDefault(dd => dd.Port == i + 1);
                      if (dbPort != null) {
                        HP loadedPort = new HP();
                        loadedPort.IDN(dbPort, diy);
                        brw.Add(loadedPort);
                      } else {
                        brw.Add(newPort);
                      }
                    } else {
                      brw.Add(newPort);
                    }
                  } else {
                    brw.Add(newPort);
                  }
                }
              }
              RN(XGSLabGlobals.Enums.CellType.LongImpedance);
              buj.SetNPorts(nPorts); buj.SetType(XGSLabGlobals.Enums.CellType.LongImpedance);buj.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.Transformer3W:
              // Transformer3W calls VN(nPorts, false), a different overload since false cannot
              // bind to the cell list, before building rows into bsb from NetsTransformerPorts3W.
              bsj = new XGSLabData.db.NetsTransformer3W();
              VN(nPorts, false);
              ((DevExpress.XtraLayout.BaseLayoutItem)btg).Expanded = true;
              for (int i = 0; i < nPorts; i++) {
                TP newPort = new TP();
                newPort.Port = i + 1;
                if (cells[0].NetsTransformer3W.Count == 0) {
                  bsb.Add(newPort);
                } else {
                  if (cells.Count == 1) {
                    if (cells[0].NetsTransformer3W.Count == 1) {
                      var dbPort = cells[0].NetsTransformer3W.First().NetsTransformerPorts3W.SingleOrDefault(dd => dd.Port == i + 1);
                      if (dbPort != null) {
                        TP loadedPort = new TP();
                        loadedPort.CopyFrom(dbPort);
                        bsb.Add(loadedPort);
                      } else {
                        bsb.Add(newPort);
                      }
                    } else {
                      bsb.Add(newPort);
                    }
                  } else {
                    bsb.Add(newPort);
                  }
                }
              }
              RN(XGSLabGlobals.Enums.CellType.Transformer3W);
              bxs.SetNPorts(nPorts); bxs.SetType(XGSLabGlobals.Enums.CellType.Transformer3W); bxs.SetComplexNotation(bww.SelectedIndex); break;
            case XGSLabGlobals.Enums.CellType.Hybrid:
              // For Hybrid, the incoming nPorts is the number of links and is kept in linkCount.
              // nPorts then becomes the running port counter, as in the Cable case.
              int linkCount = nPorts;
              ZP hybridPort = new ZP();
              List<XGSLabData.db.NetsHybridPorts> existingHybridPorts = new List<XGSLabData.db.NetsHybridPorts>();
              List<XGSLabData.db.NetsHybridPorts> firstHybridPorts = new List<XGSLabData.db.NetsHybridPorts>();
              if (diy.Project.ctx.NetsHybrid.Local.SingleOrDefault(RN) != null) {
                exists = true;
              }
              // The defaults are span 1, Rho 100, separate cable, line and third temperatures of
              // 90, 75 and 20, Eps 6, and the line link flag set. They apply only when no tracked
              // Hybrid record matched RN.
              if (!exists) {
                bsn = new XGSLabData.db.NetsHybrid();
                bsn.Span = 1;
                bsn.Rho = 100;
                bsn.cabTemp = 90;
                bsn.linTemp = 75;
                bsn.conTemp = 20;
                bsn.Eps = 6;
                bsn.linOHEWLink = true;
              }
              byn.NN = bsn.Rho.ToString(HFX.CJ);
              byl.NN = bsn.Eps.ToString(HFX.CJ);
              bys.NN = bsn.cabTemp.ToString(HFX.JJ);
              byt.NN = bsn.linTemp.ToString(HFX.JJ);
              byr.NN = bsn.conTemp.ToString(HFX.JJ);
              bym.NN = bsn.Span.ToString(HFX.JJ);
              byp.Checked = bsn.linOHEWLink;

              // First phase: one HybridLineLink per link goes into bsd, numbered 1 to linkCount.
              // The cell-count test comes before cells[0], as in Line and Cable.
              for (int i = 0; i < linkCount; i++) {
                HybridLineLink newLink = new HybridLineLink();
                newLink.IDLink = i + 1;
                if (cells.Count > 1) {
                  bsd.Add(newLink);
                } else if (cells[0].NetsHybrid.Count == 0) {
                  bsd.Add(newLink);
                } else if (cells.Count == 1) {
                  if (cells[0].NetsHybrid.Count == 1) {
                    // Stored ports are matched by Link rather than Port. Only those with Part 0
                    // are considered, and the first one is copied into a new ZP with diy.VN.
                    firstHybridPorts = cells[0].NetsHybrid.First().NetsHybridPorts.Where(dd => dd.Link == i + 1 && dd.Part == 0).ToList();
                    if (firstHybridPorts.Count > 0)
                      (hybridPort = new ZP()).CopyFrom(firstHybridPorts.First(), diy.VN, 0);
                    else
                      hybridPort = null;
                    if (hybridPort != null) {
                      // The loaded link takes its type, item, code and coordinates from the stored
                      // port. Unlike Cable, no library lookup is needed to add it.
                      var AParam1 = new HybridLineLink(hybridPort.NetsHybrid.IDCell, hybridPort.Link, hybridPort.Type, hybridPort.IDItem, hybridPort.Code, hybridPort.x, hybridPort.z);
                      var param1 = AParam1;

                      if (param1 != null)
                        bsd.Add(param1);
                    } else {
                      bsd.Add(newLink);
                    }
                  }
                }
              }
              // Second phase: ports go into brz, either from every tracked hybrid port with this
              // link number or generated according to link.Type.
              foreach (HybridLineLink link in bsd) {
                existingHybridPorts = diy.Project.ctx.NetsHybridPorts.Local.Where(Con => Con.Link == link.IDLink).ToList<XGSLabData.db.NetsHybridPorts>();
                if (existingHybridPorts.Count() > 0) {
                  // As with cables, finding stored ports replaces nPorts with their count, and
                  // later generated links number their ports from there.
                  nPorts = existingHybridPorts.Count();
                  foreach (XGSLabData.db.NetsHybridPorts dbPort in existingHybridPorts) {
                    ZP loadedPort = new ZP();
                    loadedPort.CopyFrom(dbPort, diy.VN, 0);
                    brz.Add(loadedPort);
                  }
                } else {
                  // Type 1 adds one port with an empty Part, but only if the conductor library has
                  // a record with this code.
                  if (link.Type == 1) {
                    if (diy.Project.ctx.LibConductors.Local.SingleOrDefault(Con => Con.IDLib == link.Code) != null) {
                      nPorts++;
                      ZP conductorPort = new ZP {
                        IDItem = link.IDItem,
                        Type = link.Type,
                        Code = link.Code,
                        Link = link.IDLink,
                        x = link.X,
                        z = link.Z,
                        Port = nPorts,
                        Part = ""
                      };
                      brz.Add(conductorPort);
                    }
                  } else if (link.Type == 2) {
                    // Type 2 repeats the cable expansion. Conductor ports interleave with screen
                    // ports, then one armor port follows if the library cable has armor. All of
                    // them carry this link's number instead of a cable number.
                    var param1 = diy.Project.ctx.LibCables.Local.SingleOrDefault(Con => Con.IDLib == link.Code);
                    if (param1 != null) {
                      // The counter i here belongs to this block alone and runs from 0 to cndr_n -
                      // 1. A cndr_n of 0 adds no conductor or screen ports, though an armor port
                      // can still follow.
                      int i = 0;
                      while (i < param1.cndr_n) {
                        nPorts++;
                        var AParam1 = new ZP {
                          IDItem = link.IDItem,
                          Type = link.Type,
                          Code = link.Code,
                          Link = link.IDLink,
                          x = link.X,
                          z = link.Z,
                          Port = nPorts,
                          Part = CablePart.Conductor.ToString()
                        };
                        ZP param = AParam1;

                        brz.Add(param);
                        if ((param1.scrn_material.HasValue && param1.scrn_material != 0) || param1.scrn_insulation != 0 || param1.scrn_r != 0 || param1.scrn_l != 0 || param1.scrn_c != 0) {
                          nPorts++;
                          AParam1 = new ZP {
                            IDItem = link.IDItem,
                            Type = link.Type,
                            Code = link.Code,
                            Link = link.IDLink,
                            x = link.X,
                            z = link.Z,
                            Port = nPorts,
                            Part = CablePart.Screen.ToString()
                          };
                          param = AParam1;

                          brz.Add(param);
                        }
                        i++;
                      }
                      // The armor condition matches the one used for Cable: the material is set
                      // and non-zero, or any of insulation, r, l or c is non-zero.
                      if ((param1.armr_material.HasValue && param1.armr_material != 0) || param1.armr_insulation != 0 || param1.armr_r != 0 || param1.armr_l != 0 || param1.armr_c != 0) {
                        nPorts++;
                        var param4 = new ZP {
                          IDItem = link.IDItem,
                          Type = link.Type,
                          Code = link.Code,
                          Link = link.IDLink,
                          x = link.X,
                          z = link.Z,
                          Port = nPorts,
                          Part = CablePart.Armor.ToString()
                        };
                        var param3 = param4;

                        brz.Add(param3);
                      }
                    }
                  } else if (link.Type == 3) {
                    // Type 3 adds one port with an empty Part, but only if the line library has a
                    // record with this code.
                    if (diy.Project.ctx.LibLines.Local.SingleOrDefault(Con => Con.IDLib == link.Code) != null) {
                      nPorts++;
                      ZP linePort = new ZP {
                        IDItem = link.IDItem,
                        Type = link.Type,
                        Code = link.Code,
                        Link = link.IDLink,
                        x = link.X,
                        z = link.Z,
                        Port = nPorts,
                        Part = ""
                      };
                      brz.Add(linePort);
                    }
                  } else {
                    // Any other type value yields a bare port holding only the link number and the
                    // next port number.
                    nPorts++;
                    hybridPort = new ZP();
                    hybridPort.Link = link.IDLink;
                    hybridPort.Port = nPorts;
                    brz.Add(hybridPort);
                  }
                }
              }
              // byz is sized with the final port counter, which counts generated or loaded ports,
              // not links.
              RN(XGSLabGlobals.Enums.CellType.Hybrid);
              byz.SetNPorts(nPorts); byz.SetType(XGSLabGlobals.Enums.CellType.Hybrid);byz.SetComplexNotation(bww.SelectedIndex); break;
            // NOTDEFINED, and any value without a case, leaves all fields and row collections
            // untouched and makes no RN or grid-control calls.
            case XGSLabGlobals.Enums.CellType.NOTDEFINED:
              break;
            default:
              break;
          }
        }
    }
}
