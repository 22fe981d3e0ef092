#!/usr/bin/env bash
# Regenerates Resources/Resource.designer.cs from the resources, as Xamarin's build does: Debian's
# aapt (apt-get install aapt android-framework-res) assigns the ids. aapt wants lower-case file
# names, so it reads a lower-cased copy and the designer keeps each file's own spelling.
set -euo pipefail
cd "$(dirname "$0")/.."
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
mkdir -p "$work/gen"
for f in Resources/*/*.xml Resources/*/*.png; do
  d="$work/res/$(basename "$(dirname "$f")")"; mkdir -p "$d"; cp "$f" "$d/$(basename "$f" | tr 'A-Z' 'a-z')"
done
aapt package -f -m -J "$work/gen" -M Properties/AndroidManifest.xml -S "$work/res" -I /usr/share/android-framework-res/framework-res.apk
python3 - "$work" <<'PY'
import glob, os, re, sys
names = {os.path.splitext(os.path.basename(f))[0].lower(): os.path.splitext(os.path.basename(f))[0] for f in glob.glob('Resources/*/*.*')}
for f in glob.glob('Resources/layout/*.xml') + glob.glob('Resources/menu/*.xml'):
    names.update({i.lower(): i for i in re.findall(r'@\+id/(\w+)', open(f).read())})
kinds = {'attr': 'Attribute', 'drawable': 'Drawable', 'id': 'Id', 'layout': 'Layout', 'menu': 'Menu', 'array': 'Array', 'string': 'String', 'style': 'Style', 'color': 'Color'}
java = open(glob.glob(sys.argv[1] + '/gen/**/R.java', recursive=True)[0]).read()
out = ['#pragma warning disable 1591', '// Generated from the resources by Resources/make-designer.sh (aapt assigns the ids).', '',
       '[assembly: global::Android.Runtime.ResourceDesignerAttribute("lorriDex.CitizenPublic.Resource", IsApplication=true)]', '',
       'namespace lorriDex.CitizenPublic', '{', '\t', '\t[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]',
       '\tpublic partial class Resource', '\t{', '\t\t', '\t\tstatic Resource()', '\t\t{', '\t\t\tglobal::Android.Runtime.ResourceIdManager.UpdateIdValues();', '\t\t}', '\t\t',
       '\t\tpublic static void UpdateIdValues()', '\t\t{', '\t\t}']
for kind, body in re.findall(r'public static final class (\w+) \{(.*?)\n    \}', java, re.S):
    if kind not in kinds: continue
    out += ['\t\t', '\t\tpublic partial class %s' % kinds[kind], '\t\t{', '\t\t\t']
    for name, value in re.findall(r'public static final int (\w+)=(0x[0-9a-f]+);', body):
        out += ['\t\t\t// aapt resource value: %s' % value.upper().replace('0X', '0x'),
                '\t\t\tpublic const int %s = %d;' % (names.get(name, name), int(value, 16)), '\t\t\t']
    out += ['\t\t\tstatic %s()' % kinds[kind], '\t\t\t{', '\t\t\t\tglobal::Android.Runtime.ResourceIdManager.UpdateIdValues();', '\t\t\t}', '\t\t\t',
            '\t\t\tprivate %s()' % kinds[kind], '\t\t\t{', '\t\t\t}', '\t\t}']
out += ['\t}', '}', '#pragma warning restore 1591', '']
open('Resources/Resource.designer.cs', 'w', newline='\r\n').write('\n'.join(out))
PY
