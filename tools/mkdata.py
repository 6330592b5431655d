#!/usr/bin/env python3
# Writes the game's placeholder data into Resources/ and StreamingAssets/. Run from the repo root:
#   python3 tools/mkdata.py
# Formats: chrdata.GrpDataSetup (grp), mapdata.cs (maps), the engine stand-in (prefab/sheet/blank).
import os, struct

def put(path, data=b''):
    os.makedirs(os.path.dirname(path) or '.', exist_ok=True)
    with open(path, 'wb') as f: f.write(data if isinstance(data, bytes) else data.encode())

# ---------------------------------------------------------------- animation records (40 bytes)
END, DEL, ADDX, ADDY, JMP, LOOP, IFHP = 4, 5, 10, 11, 55, 57, 74

def rec(cmd, wait=0, fmt='', *a):
    b = struct.pack('<hh' + fmt, cmd, wait, *a)
    return b + bytes(40 - len(b))

ONCE = lambda n: [rec(END, n)]                       # shown n frames, then ended
DIE = [rec(IFHP, 0, 'iii', 2, 0, 1), rec(JMP, 1, 'i', 0), rec(DEL), rec(END)]  # wait; DEL at hp 0
WALK = [rec(IFHP, 0, 'iii', 7, 0, 1), rec(ADDX, 1, 'f', -0.5), rec(LOOP, 0, 'ii', 0, 63),
        rec(IFHP, 0, 'iii', 7, 0, 1), rec(ADDX, 1, 'f', 0.5), rec(LOOP, 0, 'ii', 3, 63),
        rec(JMP, 0, 'i', 0), rec(DEL), rec(END)]     # paces 32 px left and back; DEL at hp 0

# ---------------------------------------------------------------- attribute record (96 bytes)
HIT_SHOT, HIT_PLAYER, WEAK = 0x100, 0x10, 0x01000000   # hit word bits for box 0
ENEMY = HIT_SHOT | HIT_PLAYER | WEAK

def atr(anm=None, flags=0, hp=1, score=0, hit=(-8, -8, 16, 16)):
    return (struct.pack('<4h24x16x2hf', *hit, 0, 0, 1.0) +
            struct.pack('<II3iIIhh4B4x', 0, flags, -1 if anm is None else anm, -1, -1, 0, 0,
                        hp, score, 32, 32, 0, 0))

# ---------------------------------------------------------------- grp file
def grp(n, kinds):
    """n attributes; kinds maps atr -> (flags, hp, score, anim records); others are plain."""
    recs, anims, amap, seen = [], [], [], {}
    for k in range(n):
        key = kinds.get(k, (0, 1, 0, None))
        if key not in seen:
            flags, hp, score, an = key
            if an is not None: anims.append(an)
            seen[key] = len(recs)
            recs.append(atr(len(anims) - 1 if an is not None else None, flags, hp, score))
        amap.append(seen[key])
    r = len(recs); o_idx = 64 + 4 * n; o_atr = o_idx + 4 * r; o_tab = o_atr + 96 * r
    pos, starts = o_tab + 4 * len(anims), []
    for a in anims: starts.append(pos); pos += 40 * len(a)
    return (struct.pack('<16I', 0, 0, 0, 0, n, 64, r, o_idx, r, o_atr, len(anims), o_tab, 0, 0, 0, 0)
            + b''.join(struct.pack('<HH', 1, i) for i in amap) + bytes(4 * r) + b''.join(recs)
            + b''.join(struct.pack('<i', s) for s in starts)
            + b''.join(b''.join(a) for a in anims) + bytes(40))   # last record needs a tail

def mark(atrs, kind):
    return {a: kind for a in atrs}

PLAIN = (0, 1, 0, None)
HOLD = (0, 1, 0, tuple(ONCE(60)))

# Groups: name -> (attribute count, {atr: kind}). Counts = highest atr the code passes + 1.
GROUPS = {
    'GMSYS3': (182, {}),               # SYS_OBJATR_CNT; HUD, items, shots, effects (GlobalMembersGm_sysobj/param)
    'UFO': (2, {1: HOLD}),             # logo, atr 1 waited on (GlobalMembersGm_logo)
    'YSYStitle': (41, {29: HOLD}),     # title 0..40, logo 29 waited on (GlobalMembersGm_title)
    'ysysname': (136, {}),             # panel 0..41/94, +42, digits 84..93, letters 94..135 (GlobalMembersGm_name)
    'SYSSHOW': (2, {}),                # fireworks atr 1 (GlobalMembersGm_name)
}

def fix(kinds):  # anim lists -> tuples so kinds can be dict keys
    return {a: (f, h, s, None if an is None else tuple(an)) for a, (f, h, s, an) in kinds.items()}

# ---------------------------------------------------------------- prefabs, sheets, sound
PREFABS = {
    'spr_obj': 'spr_obj: SpriteRenderer, sprptnchr',
    'font': 'font: SpriteRenderer, font',
    'mapchip': 'mapchip: SpriteRenderer, sprptnmp',
    'spr_storm': 'spr_storm: SpriteRenderer, sprstorm',
    'language': 'language: SpriteRenderer, sprptn\n  JPN: SpriteRenderer\n  ENG: SpriteRenderer',
    'makerlogo': 'makerlogo: SpriteRenderer',          # globals.makerlogo_name
    'manualj': 'manualj: SpriteRenderer',              # globals.manual_name + "j"
    'manual': 'manual: SpriteRenderer',                # globals.manual_name
}
# font.SetupFontImage / sprstorm.Setup: sprite counts = the code's array sizes
SHEETS = {'font': 144, 'EUFONT/EUFONT': 144, 'fontJ': 3584, 'font_kr': 1000, 'font_ck': 1000,
          'font_ch': 1000, 'snowstorm': 3}
BGM = ('BGM00_Stage1 BGM01_Stage2 BGM02_Stage3 BGM03_Stage4 BGM04_Stage5 BGM05_Stage6 BGM06 '
       'BGM07_Stage8 BGM08 BGM09_Boss BGM10_LastBoss BGM11 BGM12 BGM13_clear BGM14_map BGM15 '
       'BGM16_Intro BGM17_Opening BGM18_Ending1 BGM19_Ending2 BGM20_Ending3 BGM21_Staffroll BGM22')
SE = '0-15 19-21 23-35 39-41 43-45 47-51 53 56-58 63-71 73-75 77-80 82 84-86 89-90 93-101'  # sndman.se_res

def main():
    for name, text in PREFABS.items(): put('Resources/Prefab/%s.prefab' % name, text + '\n')
    for name in ('Sprite_default', 'Sprite_custom'): put('Resources/Material/%s.mat' % name)
    for name, n in SHEETS.items(): put('Resources/etc/%s.sheet' % name, '%d\n' % n)
    for name in BGM.split(): put('Resources/sound/BGM/%s.wav' % name)
    for r in SE.split():
        a, b = (r + '-' + r).split('-')[:2]
        for i in range(int(a), int(b) + 1): put('Resources/sound/SE/SEBD_SE_%04d.wav' % i)
    put('Resources/sound/SE/boss_dead1.wav')
    for name, (n, kinds) in GROUPS.items():
        put('Resources/chrdata/%s_grp.bytes' % name, grp(n, fix(kinds)))
    bundles = list(ALLGRP) + ['GMSYS3j', 'YSYStitlej', 'sysresultj', 'YSYSTAj', 'bgsys']
    bundles += ['parts_ystg0%d00_' % s for s in range(1, 9)] + ['parts_yta0%d000' % s for s in range(1, 9)]
    for name in bundles: put('StreamingAssets/sprites.' + name.lower())

# chrdata.grp_filename_tab, every name (one bundle each)
ALLGRP = ('GMSYS3 GMES04 GMES06 GMES07 GMES08 GMES09 GMES10 GMES12 GMES13 GMES14 GMES15 GMES20 GMES23 '
          'GMES24 GMES26 GMES27 GMES28 GMES32 GMMAP06 YSYStitle sysresult sysres2 SYSENDING SYSSCORE '
          'ysysname GMES11 GMYUKI01 GMYUKI02 GMTOTO YGMMP01 YGMMP02 YGMMP03 YGMMP04 YGMMP05 YGMMP07 '
          'YGMMP08 YGMEL01 YGMEL02 YGMEL03 YGMEL04 YGMEL05 YGMEL06 YGMEL07 YGMEL08 YGMES01 YGMES02 '
          'YGMES04 YGMES05 YGMES06 YGMES07 YGMES08 ygmes09 YGMES10 YGMES11 SYSEVENT YSYSTA YTAOBJ '
          'SYSEVENT2 UFO SYSSTAFF SYSSHOW').split()

if __name__ == '__main__':
    main()
