[Sequence]
Method=DEF_LC
Vials=1
