namespace TypesPoint
{
    /// <summary>
    /// Tipos sistemas de recepción del antena
    /// </summary>
    public enum TypeAntennaFP
    {
        /// <summary>
        /// Members have no explicit values, so each is numbered by position starting at zero.
        /// Garmin is 0 and also the default value. Reordering or inserting members renumbers them.
        /// </summary>
        Garmin,
        Plantium,
        Navilock,
        Privator,
        Especial,
        Demo1,
        Demo2,
        Demo3,
        Demo4,
        Demo5,
        // Antenna types named by the antenna dialog and the resale menu.
        NoFPAntenna,
        Disk26_5mm,
        Disk12_8mmA,
        Disk12_8mmB,
        Disk8_2,
        Disk6_0mm,
        Disk3_8mmA,
        Disk3_8mmB,
        Disk6_0mmInv,
        Rail,
        SIGMA06,
        SIGMA08,
        SIGMA10,
        SIGMA12,
        SIGMACUSTOM
    }
    /// <summary>
    /// Tipos de Sembradoras
    /// </summary>
    public enum TypeSeeding
    {
        /// <summary>
        /// Numbering is positional, so Soja is 0 and the default. New crops must go in place of the
        /// unused slots to keep the existing numbers.
        /// </summary>
        Soja,
        Maiz,
        Trigo,
        Girasol,
        Sorgo,
        Frijoles,
        Cebada,
        Centeno,
        Canola,
        Lentejas,
        Arroz,
        Lino,
        Guisantes,
        NoUsado1,
        NoUsado2,
        NoUsado3
    }
    
}
