#!/usr/bin/env python3
"""Resources: writes the .resx files that the code looks up, the blank files they point at, and the
EmbeddedResource / None items of the two projects that have EnableDefaultEmbeddedResourceItems=false.

The first commit has no .resx and no image. The code reads them in two ways:
  1. generated Properties.Resources classes (YxFudao_PC, CaldeTix, FenvaTix): every property calls
     ResourceManager.GetObject/GetString("key") and casts to the type it returns;
  2. designers that call new ComponentResourceManager(typeof(X)) and then
     ((T)(resources.GetObject("key"))) for form icons, picture box images, backgrounds.
For each Properties.Resources class this writes <Properties folder>/Resources.resx (manifest name taken from the
class's `new ResourceManager("...")`), and for each designer class a <Class's .cs base name>.resx next to the
class's .cs file (manifest name = the class's full name). Images and icons are one shared blank PNG / ICO
(YxFudao_PC/Resources/blank.png, blank.ico) referenced by ResXFileRef with relative paths; strings get the
values in STRINGS below. AxHost.State keys (the media player's OcxState) are left out: GetObject then returns
null, which AxHost accepts. The project items are written between the "resx.py" marker comments, each with
ManifestResourceName = the name the code asks for (net48 SDK projects don't use the DependentUpon convention, and a
LogicalName alone would let the three Resources.resx outside the project folder share one obj/ file name).

Also writes the files the program reads from its folder (RUNTIME_FILES: the ring sounds, tiny silent WAVs) and
the None items that copy them to the output folder.

Run it again when a Resources class or a designer changes:  python3 .ci/resx.py
"""
import os, re, struct, sys, zlib
from xml.sax.saxutils import escape, quoteattr

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
os.chdir(ROOT)

APP = 'YxFudao_PC/YxFudao_PC.csproj'
LIB = 'quaberia/quaberia.csproj'
PARTS = ['YxFudao_PC', 'quaberia', 'TalveLix', 'CaldeTix', 'FenvaTix.Core',
         'MelveZo.Core', 'DorvoTia.Core']
PART_PROPS = ['YxFudao_PC/part.props', 'quaberia/part.props', 'TalveLix/part.props', 'CaldeTix/part.props',
              'FenvaTix.Core/part.props', 'MelveZo.Core/part.props', 'DorvoTia.Core/part.props']
BLANK_DIR = 'YxFudao_PC/Resources'
BLANK_PNG = BLANK_DIR + '/blank.png'
BLANK_ICO = BLANK_DIR + '/blank.ico'

# Strings the code reads from a Properties.Resources class, with the value its callers need.
# DllConfig: LoginProcessManager.doVersionUpgradeResult hands it to DllCheckHelper.CheckDll, the list of
# dlls to check after a login without upgrade; empty = no dll to check (nothing is shown).
STRINGS = {'DllConfig': ''}

# Files the program reads from its own folder: (file in BLANK_DIR, name in the output folder, what reads it).
# The ring sounds are named by the appSettings Fudao_Ring_File_Name / Fudao_ClassTipRing_File_Name
# (YxFudao_PC/UtilityHelper/SysSettingBll.cs resolves them against the exe's folder; Global.PlayMedia and
# PlayClassTipRing play them with System.Media.SoundPlayer, which takes PCM WAV only).
RUNTIME_FILES = [('ring.wav', 'ring.wav', 'Fudao_Ring_File_Name'),
                 ('classtipring.wav', 'classtipring.wav', 'Fudao_ClassTipRing_File_Name')]

DRAWING = 'System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a'
BITMAP = 'System.Drawing.Bitmap, ' + DRAWING
ICON = 'System.Drawing.Icon, ' + DRAWING
BYTES = 'System.Byte[], mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'
IMAGE_TYPES = {'Bitmap', 'Image', 'System.Drawing.Bitmap', 'System.Drawing.Image'}
ICON_TYPES = {'Icon', 'System.Drawing.Icon'}
BYTES_TYPES = {'byte[]', 'System.Byte[]'}   # e.g. Thumbs (no caller): the blank PNG's bytes
SKIP_TYPES = {'System.Windows.Forms.AxHost.State', 'AxHost.State'}


# ---------------------------------------------------------------- blank files
def png(w, h):
    def chunk(t, d):
        return struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d) & 0xffffffff)
    raw = b''.join(b'\0' + b'\0\0\0\0' * w for _ in range(h))  # transparent RGBA
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 6, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(raw, 9)) + chunk(b'IEND', b''))


def ico(w, h):
    xor = b'\0\0\0\0' * w * h                      # 32-bit BGRA, transparent
    mask = b'\xff' * (((w + 31) // 32) * 4 * h)    # AND mask: all transparent
    dib = struct.pack('<IiiHHIIiiII', 40, w, h * 2, 1, 32, 0, len(xor) + len(mask), 0, 0, 0, 0) + xor + mask
    return struct.pack('<HHH', 0, 1, 1) + struct.pack('<BBBBHHII', w, h, 0, 0, 1, 32, len(dib), 22) + dib


def wav(ms=100, rate=8000):
    data = b'\0\0' * (rate * ms // 1000)            # 16-bit mono PCM silence
    fmt = struct.pack('<HHIIHH', 1, 1, rate, rate * 2, 2, 16)
    return (b'RIFF' + struct.pack('<I', 4 + 8 + len(fmt) + 8 + len(data)) + b'WAVE'
            + b'fmt ' + struct.pack('<I', len(fmt)) + fmt + b'data' + struct.pack('<I', len(data)) + data)


def write_if_changed(path, data):
    if isinstance(data, str):
        data = data.encode('utf-8')
    if os.path.exists(path):
        with open(path, 'rb') as f:
            if f.read() == data:
                return False
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, 'wb') as f:
        f.write(data)
    return True


# ---------------------------------------------------------------- reading the code
def cs_files():
    for part in PARTS:
        for d, dirs, files in os.walk(part):
            dirs[:] = sorted(x for x in dirs if x not in ('bin', 'obj'))
            for f in sorted(files):
                if f.endswith('.cs'):
                    yield os.path.join(d, f)


def read(path):
    with open(path, encoding='utf-8-sig', errors='replace') as f:
        return f.read()


def left_out():
    out = set()
    for props in PART_PROPS:
        if not os.path.exists(props):
            continue
        base = os.path.dirname(props)
        for m in re.finditer(r'<LeftOut Include="\$\(MSBuildThisFileDirectory\)([^"]+)"', read(props)):
            out.add(os.path.normpath(os.path.join(base, m.group(1))))
    return out


def strip_comments(text):
    """Blanks comments (keeping offsets) so that a word in a comment is not taken for code."""
    def blank(m):
        s = m.group(0)
        if s.startswith('"') or s.startswith('@"') or s.startswith("'"):
            return s
        return re.sub(r'[^\n]', ' ', s)
    return re.sub(r'//[^\n]*|/\*.*?\*/|@"(?:[^"]|"")*"|"(?:[^"\\\n]|\\.)*"|\'(?:[^\'\\\n]|\\.)*\'',
                  blank, text, flags=re.S)


NS_RE = re.compile(r'\bnamespace\s+([\w.]+)')
CLASS_RE = re.compile(r'^[ \t]*(?:(?:public|internal|private|protected|sealed|abstract|static|partial|unsafe|new)\s+)*'
                      r'class\s+(\w+)', re.M)


def namespace_at(code, pos):
    ns = None
    for m in NS_RE.finditer(code, 0, pos):
        ns = m.group(1)
    return ns


def unescape(s):
    return s.encode('utf-8').decode('unicode_escape').encode('latin-1').decode('utf-8') if '\\' in s else s


PROP_RE = re.compile(r'\bstatic\s+(?:global::)?([\w.]+(?:\[\])?)\s+(\w+)\s*\{')
GET_RE = re.compile(r'ResourceManager\.Get(Object|String|Stream)\(\s*"((?:[^"\\]|\\.)*)"')
HEADER_RE = re.compile(r'new\s+(?:global::)?(?:System\.Resources\.)?ResourceManager\(\s*"([^"]+)"')
CRM_RE = re.compile(r'ComponentResourceManager\(\s*typeof\(\s*([\w.]+)\s*\)\s*\)')
RES_CALL_RE = re.compile(r'\bresources\.(\w+)\(')
RES_GET_RE = re.compile(r'\(\(\s*([\w.]+)\s*\)\s*\(\s*resources\.GetObject\(\s*"((?:[^"\\]|\\.)*)"\s*\)\s*\)\s*\)')
RES_STR_RE = re.compile(r'resources\.GetString\(\s*"((?:[^"\\]|\\.)*)"\s*\)')


def kind_of(tname, key, where):
    if tname in IMAGE_TYPES:
        return 'png'
    if tname in ICON_TYPES:
        return 'ico'
    if tname in BYTES_TYPES:
        return 'bytes'
    if tname in SKIP_TYPES:
        return None
    if tname == 'string':
        if key not in STRINGS:
            sys.exit(f'{where}: string resource "{key}": add its value to STRINGS in .ci/resx.py')
        return 'str'
    sys.exit(f'{where}: resource "{key}" of type {tname}: no blank kind for it in .ci/resx.py')


def scan():
    files = list(cs_files())
    codes = {f: strip_comments(read(f)) for f in files}
    classes = {}                                   # (ns, name) -> [files]
    for f, code in codes.items():
        for m in CLASS_RE.finditer(code):
            classes.setdefault((namespace_at(code, m.start()), m.group(1)), []).append(f)

    props = {}                                     # manifest -> {'dir':..., 'keys': {key: kind}}
    forms = {}                                     # full name -> {'files': [...], 'keys': {key: kind}}
    for f, code in codes.items():
        text = code   # comments blanked, string literals kept
        # 1. Properties.Resources classes
        if re.search(r'\bclass\s+Resources\b', code) and GET_RE.search(text):
            ns = namespace_at(code, re.search(r'\bclass\s+Resources\b', code).start())
            header = HEADER_RE.search(text)
            manifest = header.group(1) if header else ns + '.Resources'
            entry = props.setdefault(manifest, {'dir': None, 'keys': {}, 'files': []})
            entry['files'].append(f)
            if header:
                entry['dir'] = os.path.dirname(f)
            decls = [(m.start(), m.group(1), m.group(2)) for m in PROP_RE.finditer(text)]
            for g in GET_RE.finditer(text):
                tname = [d for d in decls if d[0] < g.start()][-1][1]
                key = unescape(g.group(2))
                kind = kind_of(tname, key, f'{f}: {key}')
                if kind:
                    entry['keys'][key] = kind
        # 2. designers with ComponentResourceManager
        for m in CRM_RE.finditer(code):
            ns = namespace_at(code, m.start())
            name = m.group(1).split('.')[-1]
            full = (m.group(1) if '.' in m.group(1) else f'{ns}.{name}')
            entry = forms.setdefault(full, {'files': [], 'keys': {}, 'ns': ns, 'name': name})
            entry['files'].append(f)
            for c in RES_CALL_RE.finditer(code):
                if c.group(1) not in ('GetObject', 'GetString'):
                    sys.exit(f'{f}: resources.{c.group(1)}(...) is not handled by .ci/resx.py')
            for g in RES_GET_RE.finditer(text):
                key = unescape(g.group(2))
                kind = kind_of(g.group(1), key, f'{f}: {key}')
                if kind:
                    entry['keys'][key] = kind
            for g in RES_STR_RE.finditer(text):
                key = unescape(g.group(1))
                entry['keys'][key] = kind_of('string', key, f'{f}: {key}')
    return classes, props, forms


def class_file(classes, full, entry, leftout):
    """The class's own .cs (not the designer), where its .resx goes: the file named like the class if there is
    one, else any non-designer file declaring it, else the designer file; built files first."""
    decl = classes.get((entry['ns'], entry['name']), []) + entry['files']
    decl = list(dict.fromkeys(decl))
    def rank(f):
        base = os.path.basename(f)
        return (f in leftout,
                base.lower() != entry['name'].lower() + '.cs',
                '.designer.' in base.lower(),
                os.path.dirname(f) not in [os.path.dirname(x) for x in entry['files']],
                f)
    return sorted(decl, key=rank)[0]


# ---------------------------------------------------------------- writing
RESX_HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <!-- Written by .ci/resx.py from the keys {what} looks up; blank placeholders. Run it again, don't edit. -->
  <resheader name="resmimetype">
    <value>text/microsoft-resx</value>
  </resheader>
  <resheader name="version">
    <value>2.0</value>
  </resheader>
  <resheader name="reader">
    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
  <resheader name="writer">
    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
  <assembly alias="System.Windows.Forms" name="System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
'''


def resx(path, keys, what):
    rel_png = os.path.relpath(BLANK_PNG, os.path.dirname(path))
    rel_ico = os.path.relpath(BLANK_ICO, os.path.dirname(path))
    out = [RESX_HEAD.format(what=what)]
    for key in sorted(keys):
        kind = keys[key]
        if kind == 'str':
            out.append(f'  <data name={quoteattr(key)} xml:space="preserve">\n    <value>{escape(STRINGS[key])}</value>\n  </data>\n')
        else:
            ref = {'png': f'{rel_png};{BITMAP}', 'ico': f'{rel_ico};{ICON}', 'bytes': f'{rel_png};{BYTES}'}[kind]
            out.append(f'  <data name={quoteattr(key)} type="System.Resources.ResXFileRef, System.Windows.Forms">\n'
                       f'    <value>{escape(ref)}</value>\n  </data>\n')
    out.append('</root>\n')
    return ''.join(out)


BEGIN = '  <!-- resx.py: begin. Resources and files the program reads from its folder, written by .ci/resx.py. -->\n'
END = '  <!-- resx.py: end -->\n'


def set_block(proj, lines):
    text = read(proj)
    block = BEGIN + ('  <ItemGroup>\n' + ''.join('    ' + l + '\n' for l in lines) + '  </ItemGroup>\n' if lines else '') + END
    if BEGIN.strip() in text:
        text = re.sub(re.escape(BEGIN) + r'.*?' + re.escape(END), lambda m: block, text, flags=re.S)
    else:
        anchor = text.rfind('  <Import Project="')
        anchor = text.find('\n', anchor) + 1 if anchor >= 0 else text.rfind('</Project>')
        text = text[:anchor] + block + text[anchor:]
    return write_if_changed(proj, text)


def main():
    changed = []
    for path, data in ((BLANK_PNG, png(16, 16)), (BLANK_ICO, ico(16, 16))):
        if write_if_changed(path, data):
            changed.append(path)
    for src, _, _ in RUNTIME_FILES:
        if write_if_changed(f'{BLANK_DIR}/{src}', wav()):
            changed.append(f'{BLANK_DIR}/{src}')

    leftout = left_out()
    classes, props, forms = scan()
    items = {APP: [], LIB: []}
    table = []

    def project_of(path):
        return LIB if path.startswith('quaberia/') else APP

    for manifest in sorted(props):
        e = props[manifest]
        if not e['dir']:
            sys.exit(f'{manifest}: no slice has the header with new ResourceManager(...): {e["files"]}')
        path = os.path.join(e['dir'], 'Resources.resx')
        if write_if_changed(path, resx(path, e['keys'], manifest)):
            changed.append(path)
        items[project_of(path)].append((path, manifest))
        table.append(f'{manifest:55} {len(e["keys"]):5} keys  {path}')

    for full in sorted(forms):
        e = forms[full]
        cs = class_file(classes, full, e, leftout)
        path = os.path.splitext(cs)[0] + '.resx'
        if write_if_changed(path, resx(path, e['keys'], full)):
            changed.append(path)
        items[project_of(path)].append((path, full))
        built = 'left out' if all(f in leftout for f in classes.get((e['ns'], e['name']), e['files'])) else 'built'
        table.append(f'{full:55} {len(e["keys"]):5} keys  {path}  ({built})')

    for proj, entries in items.items():
        base = os.path.dirname(proj)
        lines = [f'<EmbeddedResource Include={quoteattr(os.path.relpath(p, base))} ManifestResourceName={quoteattr(n)} />'
                 for p, n in sorted(entries)]
        if proj == APP:
            for src, dst, setting in RUNTIME_FILES:
                lines.append(f'<None Update={quoteattr(os.path.relpath(BLANK_DIR + "/" + src, base))} Link="{dst}" '
                             f'CopyToOutputDirectory="PreserveNewest" />')
        if (lines or BEGIN.strip() in read(proj)) and set_block(proj, lines):
            changed.append(proj)

    print('\n'.join(table))
    print('changed:', *changed, sep='\n  ' if changed else ' ')


if __name__ == '__main__':
    main()
