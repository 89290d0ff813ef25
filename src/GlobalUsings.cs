global using GP = ELMERIA;
