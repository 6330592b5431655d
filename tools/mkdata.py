#!/usr/bin/env python3
# Writes the game's placeholder data into Resources/ and StreamingAssets/. Run from the repo root:
#   python3 tools/mkdata.py
# Formats: chrdata.GrpDataSetup (grp), mapdata.cs (maps), the engine stand-in (prefab/sheet/blank).
import os, struct

def put(path, data=b''):
    os.makedirs(os.path.dirname(path) or '.', exist_ok=True)
    with open(path, 'wb') as f: f.write(data if isinstance(data, bytes) else data.encode())

# ---------------------------------------------------------------- animation records (40 bytes)
END, DEL, ADDX, P1XY, CASHXY, JMP, LOOP, SHADOWOFF, IFHP, IFNEAR, IFDEAD = 4, 5, 10, 16, 22, 55, 57, 63, 74, 77, 80

def rec(cmd, wait=0, fmt='', *a):
    b = struct.pack('<hh' + fmt, cmd, wait, *a)
    return b + bytes(40 - len(b))

def ifhp(to): return rec(IFHP, 0, 'iii', to, 0, 1)   # jump to record `to` once hp <= 0%

ONCE = lambda n: [rec(END, n)]                          # shown n frames, then ended
MOVE = [rec(CASHXY), rec(JMP, 1, 'i', 0)]               # shots: step by the code's cash_x/y each frame
DIE = [ifhp(2), rec(JMP, 1, 'i', 0), rec(DEL), rec(END)]  # wait; DEL at hp 0
WALK = [ifhp(7), rec(ADDX, 1, 'f', -0.5), rec(LOOP, 0, 'ii', 0, 63),
        ifhp(7), rec(ADDX, 1, 'f', 0.5), rec(LOOP, 0, 'ii', 3, 63),
        rec(JMP, 0, 'i', 0), rec(DEL), rec(END)]        # paces 32 px left and back; DEL at hp 0
FOLLOW = [rec(IFNEAR, 0, 'iffffi', 3, -48, -48, 96, 96, 1), rec(P1XY, 0, 'iii', 3, 32, 0),
          rec(JMP, 1, 'i', 0), rec(JMP, 1, 'i', 0)]   # Toto: 4 px a frame toward the player until near
# map object: DEL (broken) once the blizzard marks it (hitchk, grp 87 atr 36-41 only) or the player touches it
BREAK = [rec(IFDEAD, 0, 'iii', 3, 2, 1), rec(IFNEAR, 0, 'iffffi', 3, -16, -16, 32, 32, 1), rec(JMP, 1, 'i', 0), rec(DEL), rec(END)]

# ---------------------------------------------------------------- attribute record (96 bytes)
HIT_WALL, HIT_PLAYER, HIT_SHOT, WEAK, FREEZE = 0x1, 0x10, 0x100, 0x01000000, 0x10000000   # hit word bits for box 0
SHADOW = 1 << 32                                        # flag word bit 31 (Shadow), kept above the hit word
DIR = lambda d: d << 33                                 # facing 0..63 (ChgChrAtr sets CHR_CTB.dir from it)
ENEMY = HIT_SHOT | HIT_PLAYER | WEAK

def atr(anm=None, flags=0, hp=1, score=0, hit=(-8, -8, 16, 16)):
    return (struct.pack('<4h24x16x2hf', *hit, 0, 0, 1.0) +
            struct.pack('<II3iIIhh4B4x', (flags >> 32 & 1) << 31, flags & 0xffffffff, -1 if anm is None else anm, -1, -1, 0, 0,
                        hp, score, 32, 32, flags >> 33, 0))

# ---------------------------------------------------------------- grp file
def grp(n, kinds):
    """n attributes; kinds maps atr -> (flags, hp, score, anim records); others are plain."""
    recs, anims, amap, seen = [], [], [], {}
    for k in range(n):
        key = kinds.get(k, PLAIN)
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

def kind(flags=0, hp=1, score=0, anim=None): return (flags, hp, score, None if anim is None else tuple(anim))
def mark(atrs, k): return {a: k for a in atrs}

PLAIN, HOLD = kind(), kind(anim=ONCE(60))
SHOT, ITEM, PLAYER = kind(anim=MOVE), kind(HIT_PLAYER), kind(HIT_PLAYER | HIT_WALL | SHADOW)
WALKER, STANDER = kind(ENEMY | FREEZE, 2, 100, WALK), kind(ENEMY | FREEZE, 2, 100, DIE)
GSHOT = kind(HIT_SHOT | HIT_PLAYER, 1, 10, DIE)
BUTTERFLY, BUTTERFLY_ATR = kind(FREEZE, 1, 0, DIE), 2     # group 35: only the blizzard reaches it (GlobalMembersGm_eneobj)
BOSS_HP = 6
# player actions that end with their animation: shot, blizzard/Toto, damage, death, super jump, dash
SAYO = {**mark(range(80), PLAYER), **mark(range(16, 24), kind(PLAYER[0], anim=ONCE(8))), 24: kind(PLAYER[0], anim=ONCE(40)),
        **mark(range(25, 33), kind(PLAYER[0], anim=ONCE(20))), **mark(range(33, 40), kind(PLAYER[0], anim=[rec(SHADOWOFF)] + ONCE(60))),
        **mark(range(40, 44), kind(PLAYER[0], anim=ONCE(30))), **mark(range(52, 60), kind(PLAYER[0], anim=ONCE(12)))}
BREAKABLE, BREAK_ATR = kind(HIT_SHOT | WEAK, 2, 50, BREAK), 36
BOSS_NAME = [12, 3, 7, 12, 42, 13, 8, 21]               # GlobalMembersGm_bossobj.G_BossNameATR

# Groups: name -> (attribute count, {atr: kind}). Counts = highest atr the code passes + 1.
GROUPS = {
    # SYS_OBJATR_CNT; HUD, effects; player shots 73..88, 129, 181 (kon, shotobj); items (param G_ItemInfoTbl)
    'GMSYS3': (182, {**mark(list(range(73, 89)) + [129, 181], SHOT), **mark(list(range(89, 104)) + list(range(175, 180)), ITEM),
               **mark(range(133, 141), HOLD),       # stage-name banners
               **mark(range(161, 164), HOLD)}),     # boss aura (GlobalMembersGm_youki)
    'UFO': (2, {1: HOLD}),             # logo, atr 1 waited on (GlobalMembersGm_logo)
    'YSYStitle': (41, {29: HOLD}),     # title 0..40, logo 29 waited on (GlobalMembersGm_title)
    'ysysname': (136, {}),             # panel 0..41/94, +42, digits 84..93, letters 94..135 (GlobalMembersGm_name)
    'SYSSHOW': (2, {}),                # fireworks atr 1 (GlobalMembersGm_name)
    'GMYUKI01': (80, SAYO), 'GMYUKI02': (80, SAYO),  # player: 0..79 = action base + dir (GlobalMembersGm_sayoact)
    # companion: 6..13 follow, 22 down, 23 return, 24..31 home, 32..39 search; 8 ways facing 8k (GlobalMembersGm_kon)
    'GMTOTO': (40, {22: HOLD, 23: HOLD, **{b + k: kind(DIR(8 * k), anim=FOLLOW if b == 6 else None) for b in (6, 24, 32) for k in range(8)}}),
    # group attack shots 34..72, idle shots 64..71 (GlobalMembersGm_group, _tmene); also an enemy
    'YGMES11': (73, {0: WALKER, 1: STANDER, **mark(range(34, 73), GSHOT)}),
    'sysresult': (78, {}),             # results 0..33, 76; stage map 26..77 (GlobalMembersGm_results, _adv)
    'SYSEVENT': (16, {}), 'SYSEVENT2': (16, {}),   # story pictures, atrno 1..7 (GlobalMembersGm_story2*)
    'SYSSTAFF': (9, {}),               # staff roll 1..8 (GlobalMembersGm_stuff2*)
    'SYSENDING': (8, {}), 'SYSSCORE': (8, {}),     # not referenced by the code
    'sysres2': (14, {}),               # 2P result 0..13 (GlobalMembersGm_result2)
    'YSYSTA': (61, {}),                # time attack select: G_TaOBjTbl 0..60, digits 16..45, ranks 9..11 (GlobalMembersGm_select)
}
# enemies (GlobalMembersGm_eneobj EneGrp0x): _eobj atr 0 walks, atr 1 stands
for g in ('GMES04 GMES06 GMES07 GMES08 GMES09 GMES10 GMES11 GMES12 GMES13 GMES14 GMES15 GMES20 GMES23 '
          'GMES24 GMES26 GMES27 GMES28 GMES32 YGMES01 YGMES02 YGMES04 YGMES05 YGMES06 YGMES07 YGMES08 '
          'ygmes09 YGMES10').split():
    GROUPS[g] = (8, {0: WALKER, 1: STANDER, BUTTERFLY_ATR: BUTTERFLY})
# map objects (GlobalMembersGm_mapobj G_MapObjGrpNo; feather/ice atrs up to 38): _bobj uses BREAK_ATR
for g in 'YGMMP01 YGMMP02 YGMMP03 YGMMP04 YGMMP05 GMMAP06 YGMMP07 YGMMP08 YTAOBJ'.split():
    GROUPS[g] = (40, {BREAK_ATR: BREAKABLE})
# bosses (GlobalMembersGm_bossobj): 0 spawned (def_hp = HP), 1 fighting, 2/23 sparks, name panel
for b in range(8):
    GROUPS['YGMEL0%d' % (b + 1)] = (max(24, BOSS_NAME[b] + 1),
                                    {0: kind(0, BOSS_HP, 1000), 1: kind(ENEMY, BOSS_HP, 1000, WALK)})

# ---------------------------------------------------------------- map data (mapdata.cs)
START, BOSS, BOSSBT, OUTER, WARP, GROUP, DARK, LIGHT, SOUND, EVESW1, ITEMSW1, GAMESW1, FORCESC = (
    0, 1, 2, 4, 5, 6, 7, 8, 10, 15, 19, 21, 27)                         # seldeza3.cs MAP_EVE
SNOWBALL = 31                                                           # ITEMSW1 item is a G_ItemFindTbl row: 31 drops item 18, a snowball
BUTTERFLY_IX = [7, 13, 7, 1, 12, 12, 8, 11]                             # group 35 in each stage's EneGrp0x

def ev(typ, aflg, area=(0, 0, 0, 0), usecnt=0, *f):       # 36-byte event (GetEventInfo)
    b = struct.pack('<9h%dh' % len(f), typ, aflg, *area, 0, usecnt, 0, *f)
    return b + bytes(36 - len(b))

def obj(grp, atrno, x, y, life, item, dead, find=1, layer=2):   # 16-byte _bobj/_eobj record
    return struct.pack('<4H4BI', grp, atrno, x, y, find, life, item, 0, layer << 22 | dead << 29)

# One layout for every stage (world px; the view is 640x448 from its top-left scx,scy).
# Player starts at (960,672); exit strip on the left, checkpoint then boss strips on the right.
Y = 672
def stage_map(boss, ta):
    # time attack (gm_timeplay) runs no enemies and no checkpoint saves
    events = [ev(START, 0, (0, 0, 0, 0), 0, 640, 448, 960, Y, 928, Y, 992, Y, 0),  # start point 0
              ev(ITEMSW1, 1, (936, 600, 984, 680), 0, 10)]                         # drops an item above
    if not ta: events += [ev(START, 1, (1216, 448, 1248, 896), 1, 1024, 448, 1344, Y, 1312, Y, 1376, Y, 1)]  # checkpoint
    bx, spawn = (1120, 1216) if ta else (1536, 1856)   # time attack on one screen: gm_timeplay does not scroll
    events += [ev(BOSS, 1, (bx, 448, bx + 32, 896), 0, spawn, Y, boss, 1 - ta),     # story: entry effect first
               ev(BOSSBT, 1, (bx, 448, bx + 32, 896)),                              # fight until DEL
               ev(OUTER, 1, (640, 448, 704, 896))]                                  # stage exit
    if boss == 0 and not ta:  # stage 1: one strip of each other event, walking down from the start
        strip = lambda y: (896, y, 1024, y + 16)
        events += [ev(SOUND, 1, strip(928), 0, 3, 1),            # play BGM 3
                   ev(DARK, 1, strip(992)), ev(LIGHT, 1, strip(1056)),
                   ev(EVESW1, 1, strip(1120), 0, 10, 1),         # switches on event 10,
                   ev(ITEMSW1, 0, strip(1184), 0, 10),           # which drops an item here
                   ev(GAMESW1, 1, strip(1248), 0, 2, 1),         # event flag 1 on
                   ev(GROUP, 1, strip(1312), 0, 1300, 1380, 0),  # group attack off to the right
                   ev(FORCESC, 1, strip(1440), 0, 640, 1600, 960, 1800, 928, 1800),
                   ev(WARP, 1, strip(1904), 0, 640, 448, 960, Y, 928, Y, 992, Y)]  # back to the start
    if not ta:  # five snowballs in a row up and left of the start (the 2P contest, the blizzard)
        events += [ev(ITEMSW1, 1, (736 + 32 * k, 600, 752 + 32 * k, 616), 0, SNOWBALL) for k in range(5)]
    # enemies: stage table index, atr, x, y, life, item (dead 2: gone for good once killed)
    enemies = [] if ta else [obj(0, 0, 1120, 560, 2, 1, 2), obj(1, 1, 1120, 784, 4, 0, 2),
                             obj(2, 0, 800, 560, 2, 0, 2)]
    # ten butterflies in a row down and left, just below the start screen, for a sideways blizzard there
    enemies += [] if ta else [obj(BUTTERFLY_IX[boss], BUTTERFLY_ATR, 704 + 16 * k, 912, 1, 0, 2) for k in range(10)]
    bobjs = [obj(0, BREAK_ATR, 800, 784, 2, 4, 0, 0)]
    stg = struct.pack('<8hI8h', 640, 448, 960, Y, 928, Y, 992, Y, 0, 0, 0, len(bobjs), 0, 0 if ta else 3,
                      len(enemies), len(events), 0)
    row = b'\0' + b'\x2f' * 718 + b'\0'                 # open snow floor, scrollable; closed ring at the edge
    ledge = b'\0' + b'\x2f' * 55 + b'\x2d' * 8 + b'\x2f' * 655 + b'\0'  # high ground x 896..1023: super jump
    attr = bytes(720) + row * 31 + ledge * 2 + row * 445 + bytes(720)
    return {'_stg_': stg, '_map_': bytes(320 * 224 * 4), '_attr': attr, '_bobj': b''.join(bobjs),
            '_eobj': b''.join(enemies) or bytes(16), '_aobj': b''.join(events)}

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
        put('Resources/chrdata/%s_grp.bytes' % name, grp(n, kinds))
    for st in range(8):   # mapdata.map_fname_tab: story mode, time attack
        for name, ta in (('YSTG0%d00', 0), ('YTA0%d000', 1)):
            for part, data in stage_map(st, ta).items():
                put('Resources/mapdata/%s%s.bytes' % (name % (st + 1), part), data)
    # chrdata: one bundle per group (+ "j" for groups 0, 51, 53, 126), bgsys; field: map chips
    bundles = list(GROUPS) + ['GMSYS3j', 'YSYStitlej', 'sysresultj', 'YSYSTAj', 'bgsys']
    bundles += ['parts_ystg0%d00_' % s for s in range(1, 9)] + ['parts_yta0%d000' % s for s in range(1, 9)]
    for name in bundles: put('StreamingAssets/sprites.' + name.lower())

if __name__ == '__main__':
    main()
