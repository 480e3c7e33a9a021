/// <summary>
/// Names the nine cells of a three-by-three screen grid, plus custom.
/// </summary>
public enum radarLocationValues { topLeft, topCenter, topRight, middleLeft, middleCenter, middleRight, bottomLeft, bottomCenter, bottomRight, custom }
