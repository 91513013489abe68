#!/usr/bin/env python3
"""Checks that the compiled view's Connect (obj/**/FlowChartContent.g.cs, written by the
markup compiler) and the hand-kept one in src/FlowChartContent.xaml.designer.cs agree case
for case: id, field assigned, cast type and (event, handler) pairs. Run after the build."""
import glob, os, re, sys

ROOT = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..")
CASE = re.compile(r"^\s*case (\d+):\s*$", re.M)
FIELD = re.compile(r"this\.(\w+) = \(\(([\w.]+)\)\(target\)\);")
CAST = re.compile(r"\(\(([\w.]+)\)\(target\)\)")
EVENT = re.compile(r"\.(\w+) \+= new [\w.]+\(this\.(\w+)\);")


def cases(path):
    text = open(path, encoding="utf-8-sig").read()
    start = text.find("IComponentConnector.Connect(")
    if start < 0:
        sys.exit(f"Connect check: no Connect in {path}")
    body = text[start:]
    body = body[:body.find("this._contentLoaded = true;")]
    body = "\n".join(l for l in body.splitlines() if not l.strip().startswith("#line"))
    parts = CASE.split(body)[1:]
    out = []
    for cid, code in zip(parts[0::2], parts[1::2]):
        field = FIELD.search(code)
        cast = CAST.search(code)
        out.append((int(cid), field.group(1) if field else None,
                    cast.group(1) if cast else None, EVENT.findall(code)))
    return out


generated = sorted(glob.glob(os.path.join(ROOT, "src", "obj", "**", "FlowChartContent.g.cs"), recursive=True),
                   key=os.path.getmtime)
if not generated:
    sys.exit("Connect check: no obj/**/FlowChartContent.g.cs; build src first")
gen = cases(generated[-1])
kept = cases(os.path.join(ROOT, "src", "FlowChartContent.xaml.designer.cs"))
for i in range(max(len(gen), len(kept))):
    a = gen[i] if i < len(gen) else None
    b = kept[i] if i < len(kept) else None
    if a != b:
        print(f"Connect check: case {i + 1} differs\n  generated: {a}\n  designer:  {b}")
        sys.exit(1)
print(f"Connect check: {len(kept)} cases agree")
