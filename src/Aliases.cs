global using VECTOR_2D = _VECTOR_2D;
