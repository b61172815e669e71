"""Writes the GsData model (csdl, ssdl, msl), the schema (GsData.sql) and the empty database
(GsData.sdf, SQLite) beside this file from the entity classes in ../src/XGSLabData/db: one entity set
per DbSet of GsDataEntities, one mapped property per public read-write scalar property that is not
[NotMapped], keys ID (or Id / the first property), navigation pairs joined on the ID<principal> column
(or the column a reference navigation names in [ForeignKey("...")]).
Run after changing an entity class:  python3 004_XGSLabData/model/make_model.py
"""
import re, glob, sys, os, sqlite3
here = os.path.dirname(os.path.abspath(__file__))
root = os.path.join(here, '..', 'src', 'XGSLabData', 'db') + os.sep
src = {f: open(f, encoding='utf-8-sig').read() for f in glob.glob(root + '*.cs')}
tables = src[root + 'Tables.cs']
sets = re.findall(r'public virtual DbSet<(\w+)>\s+(\w+)', tables)

def strip_comments(t):
    t = re.sub(r'/\*.*?\*/', '', t, flags=re.S)
    return re.sub(r'//[^\n]*', '', t)

def class_body(name):
    for f, t in src.items():
        t2 = strip_comments(t)
        m = re.search(r'\bclass\s+' + name + r'\b([^{]*)\{', t2)
        if not m: continue
        i = m.end(); depth = 1; j = i
        while depth:
            c = t2[j]
            if c == '{': depth += 1
            elif c == '}': depth -= 1
            j += 1
        return m.group(1), t2[i:j-1]
    raise Exception(name)

PRIM = {'int':'Int32','long':'Int64','short':'Int16','byte':'Byte','bool':'Boolean','double':'Double','float':'Single',
        'decimal':'Decimal','string':'String','DateTime':'DateTime','Guid':'Guid','byte[]':'Binary', 'System.DateTime':'DateTime'}
STORE = {'Int32':'int','Int64':'bigint','Int16':'smallint','Byte':'tinyint','Boolean':'bit','Double':'float','Single':'real',
         'Decimal':'numeric','String':'ntext','DateTime':'datetime','Guid':'uniqueidentifier','Binary':'image'}
entities = {}
fkattr = {}  # dependent's [ForeignKey("column")] on a reference navigation
for cls, setname in sets:
    head, body = class_body(cls)
    tl = body
    depth_at = [0]*(len(tl)+1); d = 0
    for i, ch in enumerate(tl):
        depth_at[i] = d
        if ch == '{': d += 1
        elif ch == '}': d -= 1
    props, navs = [], []
    for m in re.finditer(r'(\[[^\]]*\]\s*)*public\s+(virtual\s+)?([\w\.<>\[\]?]+)\s+(\w+)\s*(\{|=>)', tl):
        if depth_at[m.start(3)] != 0: continue
        attrs, typ, name = m.group(1) or '', m.group(3), m.group(4)
        if 'NotMapped' in attrs: continue
        if m.group(5) == '=>': continue
        j = m.end(); d = 1
        while d:
            if tl[j] == '{': d += 1
            elif tl[j] == '}': d -= 1
            j += 1
        if not re.search(r'\bset\b', tl[m.end():j]): continue
        nullable = typ.endswith('?'); base = typ.rstrip('?')
        if base in PRIM:
            props.append((name, PRIM[base], nullable or base in ('string', 'byte[]')))
        elif 'ICollection<' in base:
            navs.append((name, base.split('ICollection<')[1][:-1], True))
        else:
            navs.append((name, base, False))
            fk = re.search(r'ForeignKey\(\s*"(\w+)"', attrs)
            if fk: fkattr[(cls, name)] = fk.group(1)
    entities[cls] = dict(set=setname, props=props, navs=navs, base=head)
# associations: dependent has reference nav to principal
assocs = []
for cls, e in entities.items():
    for name, target, many in e['navs']:
        if many: continue
        if target not in entities: print('not mapped (no entity type):', cls + '.' + name, file=sys.stderr); continue
        short = target[4:] if target.startswith('Nets') else target
        cands = [p for p in e['props'] if p[0] == fkattr.get((cls, name))] or [p for p in e['props'] if p[0].lower() in (('id' + short).lower(), ('id' + short.rstrip('3W')).lower())]
        if not cands: print('no foreign key for', cls + '.' + name, file=sys.stderr); continue
        back = [n for n, t, m in entities[target]['navs'] if m and t == cls]
        assocs.append(dict(name='FK_%s_%s' % (cls, target), dep=cls, prin=target, fk=cands[0], depnav=name, prinnav=back[0] if back else None))
for cls, e in entities.items():
    for name, target, many in e['navs']:
        if many and not any(a['prin'] == cls and a['prinnav'] == name for a in assocs):
            print('no foreign key for', cls + '.' + name, file=sys.stderr)

outdir = here
NS = 'XGSLabData'
def w(name, text):
    open(os.path.join(outdir, name), 'w').write(text)

def key(e): return ([p[0] for p in e['props'] if p[0].lower() == 'id'] or [e['props'][0][0]])[0]

# CSDL
c = ['<?xml version="1.0" encoding="utf-8"?>',
     '<Schema Namespace="%s" Alias="Self" xmlns="http://schemas.microsoft.com/ado/2009/11/edm" xmlns:annotation="http://schemas.microsoft.com/ado/2009/02/edm/annotation">' % NS,
     '  <EntityContainer Name="GsDataEntities" annotation:LazyLoadingEnabled="true">']
for cls, e in entities.items():
    c.append('    <EntitySet Name="%s" EntityType="Self.%s" />' % (e['set'], cls))
for a in assocs:
    c.append('    <AssociationSet Name="%s" Association="Self.%s"><End Role="%s" EntitySet="%s" /><End Role="%s" EntitySet="%s" /></AssociationSet>'
             % (a['name'], a['name'], a['prin'], entities[a['prin']]['set'], a['dep'] + 'Dep', entities[a['dep']]['set']))
c.append('  </EntityContainer>')
for cls, e in entities.items():
    c.append('  <EntityType Name="%s">' % cls)
    c.append('    <Key><PropertyRef Name="%s" /></Key>' % key(e))
    for n, t, nul in e['props']:
        extra = ' annotation:StoreGeneratedPattern="Identity"' if n == key(e) else ''
        c.append('    <Property Name="%s" Type="%s" Nullable="%s"%s />' % (n, t, 'true' if nul else 'false', extra))
    for a in assocs:
        if a['dep'] == cls:
            c.append('    <NavigationProperty Name="%s" Relationship="Self.%s" FromRole="%sDep" ToRole="%s" />' % (a['depnav'], a['name'], cls, a['prin']))
        if a['prin'] == cls and a['prinnav']:
            c.append('    <NavigationProperty Name="%s" Relationship="Self.%s" FromRole="%s" ToRole="%sDep" />' % (a['prinnav'], a['name'], cls, a['dep']))
    c.append('  </EntityType>')
for a in assocs:
    c.append('  <Association Name="%s">' % a['name'])
    c.append('    <End Role="%s" Type="Self.%s" Multiplicity="%s" />' % (a['prin'], a['prin'], '0..1' if a['fk'][2] else '1'))
    c.append('    <End Role="%sDep" Type="Self.%s" Multiplicity="*" />' % (a['dep'], a['dep']))
    c.append('    <ReferentialConstraint><Principal Role="%s"><PropertyRef Name="%s" /></Principal><Dependent Role="%sDep"><PropertyRef Name="%s" /></Dependent></ReferentialConstraint>' % (a['prin'], key(entities[a['prin']]), a['dep'], a['fk'][0]))
    c.append('  </Association>')
c.append('</Schema>')
w('GsData.csdl', '\n'.join(c) + '\n')

# SSDL
s = ['<?xml version="1.0" encoding="utf-8"?>',
     '<Schema Namespace="%s.Store" Alias="Self" Provider="System.Data.SqlServerCe.4.0" ProviderManifestToken="4.0" xmlns="http://schemas.microsoft.com/ado/2009/11/edm/ssdl" xmlns:store="http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator">' % NS,
     '  <EntityContainer Name="GsDataStore">']
for cls, e in entities.items():
    s.append('    <EntitySet Name="%s" EntityType="Self.%s" store:Type="Tables" />' % (e['set'], cls))
for a in assocs:
    s.append('    <AssociationSet Name="%s" Association="Self.%s"><End Role="%s" EntitySet="%s" /><End Role="%s" EntitySet="%s" /></AssociationSet>'
             % (a['name'], a['name'], a['prin'], entities[a['prin']]['set'], a['dep'] + 'Dep', entities[a['dep']]['set']))
s.append('  </EntityContainer>')
for cls, e in entities.items():
    s.append('  <EntityType Name="%s">' % cls)
    s.append('    <Key><PropertyRef Name="%s" /></Key>' % key(e))
    for n, t, nul in e['props']:
        extra = ' StoreGeneratedPattern="Identity"' if n == key(e) else ''
        s.append('    <Property Name="%s" Type="%s" Nullable="%s"%s />' % (n, STORE[t], 'true' if nul else 'false', extra))
    s.append('  </EntityType>')
for a in assocs:
    s.append('  <Association Name="%s">' % a['name'])
    s.append('    <End Role="%s" Type="Self.%s" Multiplicity="%s" />' % (a['prin'], a['prin'], '0..1' if a['fk'][2] else '1'))
    s.append('    <End Role="%sDep" Type="Self.%s" Multiplicity="*" />' % (a['dep'], a['dep']))
    s.append('    <ReferentialConstraint><Principal Role="%s"><PropertyRef Name="%s" /></Principal><Dependent Role="%sDep"><PropertyRef Name="%s" /></Dependent></ReferentialConstraint>' % (a['prin'], key(entities[a['prin']]), a['dep'], a['fk'][0]))
    s.append('  </Association>')
s.append('</Schema>')
w('GsData.ssdl', '\n'.join(s) + '\n')

# MSL
m = ['<?xml version="1.0" encoding="utf-8"?>',
     '<Mapping Space="C-S" xmlns="http://schemas.microsoft.com/ado/2009/11/mapping/cs">',
     '  <EntityContainerMapping StorageEntityContainer="GsDataStore" CdmEntityContainer="GsDataEntities">']
for cls, e in entities.items():
    m.append('    <EntitySetMapping Name="%s"><EntityTypeMapping TypeName="%s.%s"><MappingFragment StoreEntitySet="%s">' % (e['set'], NS, cls, e['set']))
    for n, t, nul in e['props']:
        m.append('      <ScalarProperty Name="%s" ColumnName="%s" />' % (n, n))
    m.append('    </MappingFragment></EntityTypeMapping></EntitySetMapping>')
m.append('  </EntityContainerMapping>')
m.append('</Mapping>')
w('GsData.msl', '\n'.join(m) + '\n')

# schema
q = ['-- Schema of an empty project database (also of the library database): one table per entity set\n-- of GsDataEntities, keys counted by SQLite, text compared without regard to case as in SQL CE.']
for cls, e in entities.items():
    cols = []
    for n, t, nul in e['props']:
        if n == key(e): cols.append('  [%s] INTEGER PRIMARY KEY AUTOINCREMENT' % n)
        else: cols.append('  [%s] %s%s%s' % (n, STORE[t], ' COLLATE NOCASE' if t == 'String' else '', '' if nul else ' NOT NULL'))
    q.append('CREATE TABLE [%s] (\n%s\n);' % (e['set'], ',\n'.join(cols)))
w('GsData.sql', '\n'.join(q) + '\n')
print(len(entities), 'entity sets,', len(assocs), 'associations', file=sys.stderr)

db = os.path.join(outdir, 'GsData.sdf')
if os.path.exists(db): os.remove(db)
con = sqlite3.connect(db); con.executescript('\n'.join(q)); con.close()
