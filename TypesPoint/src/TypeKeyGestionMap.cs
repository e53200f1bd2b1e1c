namespace TypesPoint
{
    /// <summary>
    /// Tipo de comandos que se pueden enviar a la lista.
    /// </summary>
    public enum TypeKeyGestionMap
    {
        /// <summary>
        /// Comando para abrir um proyecto
        /// </summary>
        OpenJobSelected,
        /// <summary>
        /// Comando para salir
        /// </summary>
        Quit,
        /// <summary>
        /// Comando para eliminar el trabajo y salir
        /// </summary>
        QuitWithDeleteJob,
        /// <summary>
        /// Comando para nuevo trabajo y salir
        /// </summary>
        NewJob,
        /// <summary>
        /// Comando para clonar el trabajo y salir
        /// </summary>
        CloneJob,
        /// <summary>
        /// Comando para no hacer nada
        /// </summary>
        Inerte, 
        /// <summary>
        /// Comando para confirmar se le trabajo ya está abierto, solo ok para cerrar la forma
        /// </summary>
        CloseJob,
        // Names used by the callers for the members above.
        None = Inerte,
        New = NewJob,
        MAP = OpenJobSelected,
        Back = Quit
    }
    
    
}
