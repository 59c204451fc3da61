#!/usr/bin/env python3
"""Landing: takes into each part's "Files in the build" list every file that compiles together with the others.

Starts from every file of every part (less the LeftOut lists) that the probe finds without errors, then compiles
that set alone with Roslyn (.ci/rprobe) and drops the files with errors until none are left; writes the lists.
Usage: python3 .ci/land.py   (then build for real: dotnet build YxFudao.sln)
"""
import json, os, re, subprocess, sys

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
os.chdir(ROOT)
TOOL = '.ci/rprobe/bin/Release/net10.0/rprobe.dll'
PARTS = ['YxFudao_PC', 'TalveLix', 'CaldeTix', 'FenvaTix.Core', 'MelveZo.Core', 'DorvoTia.Core']


def items(proj):
    out = subprocess.run(['dotnet', 'msbuild', proj, '-p:Probe=true', '-p:BuildProjectReferences=false',
                          '-t:FindReferenceAssembliesForReferences', '-getItem:ReferencePathWithRefAssemblies',
                          '-getItem:Compile', '-nologo'], capture_output=True, text=True, check=True).stdout
    return json.loads(out)


def errors(data, files):
    d = {'Items': {'Compile': [{'FullPath': os.path.join(ROOT, f)} for f in sorted(files)],
                   'ReferencePathWithRefAssemblies': data['Items']['ReferencePathWithRefAssemblies']}}
    with open('/tmp/land_items.json', 'w') as f:
        json.dump(d, f)
    out = subprocess.run(['dotnet', TOOL, '/tmp/land_items.json', ROOT + '/'], capture_output=True, text=True).stdout
    bad = {}
    for line in out.splitlines():
        m = re.match(r'(.+?)\(\d+,\d+\): error', line)
        if m:
            bad.setdefault(m.group(1), line)
    return bad


def fixpoint(proj):
    data = items(proj)
    files = {os.path.relpath(i['FullPath'], ROOT) for i in data['Items']['Compile']}
    files = {f for f in files if not f.startswith('obj/') and '/obj/' not in f}
    while True:
        bad = errors(data, files)
        bad = {f for f in bad if f in files}
        print(f'{proj}: {len(files)} files, {len(bad)} with errors', flush=True)
        if not bad:
            return files
        files -= bad


def owner(f, parts):
    best = None
    for p in parts:
        if f.startswith(p + '/') and (best is None or len(p) > len(best)):
            best = p
    return best


def write(part, files):
    path = os.path.join(part, 'part.props')
    s = open(path, encoding='utf-8').read()
    head, sep, _ = s.partition('  <!-- Files in the build. -->\n')
    lines = ''.join(f'    <Compile Include="$(MSBuildThisFileDirectory){os.path.relpath(f, part)}" />\n'
                    for f in sorted(files))
    entry = ''
    if part == 'YxFudao_PC' and 'YxFudao_PC/Program.cs' in files:
        entry = '  <PropertyGroup>\n    <AppEntry>true</AppEntry>\n  </PropertyGroup>\n'
    open(path, 'w', encoding='utf-8').write(head + sep + '  <ItemGroup>\n' + lines + '  </ItemGroup>\n' + entry + '</Project>\n')


def main():
    subprocess.run(['dotnet', 'build', '.ci/rprobe/rprobe.csproj', '-c', 'Release', '-v:q', '-nologo'], check=True,
                   capture_output=True)
    todo = sys.argv[1:] or ['002', 'app']
    if '002' in todo:
        write('quaberia', fixpoint('quaberia/quaberia.csproj'))
        subprocess.run(['dotnet', 'build', 'quaberia/quaberia.csproj', '-v:q', '-nologo'], check=True)
    if 'app' in todo:
        landed = fixpoint('YxFudao_PC/YxFudao_PC.csproj')
        for part in PARTS:
            write(part, {f for f in landed if owner(f, PARTS) == part})


if __name__ == '__main__':
    main()
