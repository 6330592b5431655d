   /// <summary>
   /// Layers MAP0 to PAUSE are 0 to 15, and SPR_LAYER_CNT is 16; DECI_FACTOR, 100, scales PAUSE to
   /// give NOWLOAD 100*15+50=1550 and FADEPANEL 1549, both numerically above every ordinary layer.
   /// </summary>
   internal enum SPR_LAYER : int {
		SPR_LAYER_MAP0,
		SPR_LAYER_MAP1,
		SPR_LAYER_MAP2,
		SPR_LAYER_MAP3,
		SPR_LAYER_MAP4,
		SPR_LAYER_CANNON,
		SPR_LAYER_EFFECT0,
		SPR_LAYER_EFFECT1,
		SPR_LAYER_EFFECT2,
		SPR_LAYER_SYSTEM,
		SPR_LAYER_SYSEFC,
		SPR_LAYER_BGDISP,
		SPR_LAYER_ADVPNL,
		SPR_LAYER_ADVBUST,
		SPR_LAYER_ADVWIN,
		SPR_LAYER_PAUSE,
		SPR_LAYER_CNT,
		DECI_FACTOR =100,

		SPR_LAYER_NOWLOAD =(DECI_FACTOR * SPR_LAYER_PAUSE+50),
		SPR_LAYER_FADEPANEL=	(DECI_FACTOR * SPR_LAYER_PAUSE+49),
} ;
