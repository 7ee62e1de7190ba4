/*
 * Writes the current game state to disk as plain text and keeps up to two backup generations of
 * the save files. GuardarNivel first copies the GUAR file to a first-level "SEG" backup if it is
 * more than five minutes old, and copies that backup to a second-level "SEG2" backup. It then
 * flattens each global array in VariablesGlobales into one value per line and writes it with
 * EscribeStringTexto under the game ID plus a suffix. It also keeps the same text in a matching
 * VariablesGlobales string. The fields stringmodificada, ficheronivel and filenamebackup are
 * shared by the class's methods, so each section resets stringmodificada before it builds its
 * text.
 */
using System.Security.Cryptography;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public partial class moduloscomunes : MonoBehaviour
{
		/// <summary>
		/// Creates the second backup generation by copying each "&lt;ID&gt;&lt;suffix&gt;SEG" file
		/// to the same name with "2" appended. The suffixes cover GUAR and each file GuardarNivel
		/// writes, so calling this refreshes the whole SEG2 set.
		/// </summary>
		public void CopiaSEG1enSEG2()
		{
            // The first entry is the backup of the GUAR file. GuardarNivel has already copied this
            // file to SEG2 before calling here, so it is copied a second time.
            string path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "GUARSEG");
            if (System.IO.File.Exists(path))
            {
                // The copy source is path passed through pathForDocumentsFile again, and the
                // target is that name plus "2". Overwrite is true, so an existing SEG2 file is
                // replaced.
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }

            // The bare ID with "SEG" is the backup of the shelving file, which GuardarNivel saves
            // under the game ID with no suffix.
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "SEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "EMPLSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "ILUMSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "ORNASEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "SUELSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "PARESEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "CONTSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "LOGRSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "BLOQSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "PEDISEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "MENSSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "BLOPSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "METRSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "AUTOSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "VENTSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "TEMPSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "ESTASEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "DISPSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "BOLASEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "FUEGSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "TAXISEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "INCISEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "ESCASEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "GENESEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "SILLASEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                System.IO.File.Copy(npath, npath + "2",true);
            }
            path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "PUERTSEG");
            if (System.IO.File.Exists(path))
            {
                string npath = pathForDocumentsFile(path);
                // A suffix whose SEG file does not exist is skipped with no error, so a partial
                // SEG set gives a partial SEG2 set.
                System.IO.File.Copy(npath, npath + "2",true);
            }
		}

	/// <summary>
	/// Saves the level by first handling the two backup generations, then clearing floor and wall
	/// objects from the scene, then writing one text file per data group. It finishes by saving
	/// floors, walls, PlayerPrefs and configuration.
	/// </summary>
	public void GuardarNivel()
	{
		///// seguridad
        string path = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "GUAR");
        // Both names start from the GUAR path, so seguridad is "<ID>GUARSEG" and seguridad2 is
        // "<ID>GUARSEG2".
        string seguridad = path + "SEG";
        string seguridad2 = path + "SEG2";
		// The disk is checked only while the flag is false. Once a backup exists or has been made,
		// later saves skip this block for as long as the flag stays true.
		if (!VariablesGlobales.fichero1existe)
		{
			VariablesGlobales.fichero1existe = System.IO.File.Exists(seguridad);
			if (!VariablesGlobales.fichero1existe)
			{
				filenamebackup = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "GUAR");
				if (System.IO.File.Exists(filenamebackup))
				{
					System.IO.FileInfo writtentime = new System.IO.FileInfo(filenamebackup);
					// The age is truncated to whole minutes. For example, a file written 5.9
					// minutes ago gives 5, which does not pass the "> 5" test, so at least 6 full
					// minutes must have passed.
					int diferencia = (int)System.Math.Abs((System.DateTime.Now - writtentime.LastWriteTime).TotalMinutes);
					if (diferencia > 5)
					{
						// si se ha guardado hace mas de 5 minutos, guarda en SEG
						System.IO.File.Copy(pathForDocumentsFile(filenamebackup), pathForDocumentsFile(filenamebackup) + "SEG",true);
						VariablesGlobales.fichero1existe = true;
						CopiaSEG0enSEG();
						Debug.Log("GUARDA PARTIDA EN FICHERO SEG - " + diferencia);
					}
					else
					{
						// With no copy made, fichero1existe stays false, and the age check runs
						// again at the next save.
						Debug.Log("NO GUARDA PARTIDA EN FICHERO SEG - " + diferencia);
					}
				}
			}
		}
		// uso del segundo fichero de seguridad
		if (!VariablesGlobales.fichero2existe)
		{
			// The second generation exists only if "<ID>GUARSEG2" is already on disk. The flag
			// works like the first one: once it is true, the block is skipped.
			VariablesGlobales.fichero2existe = System.IO.File.Exists(seguridad2);
			if (VariablesGlobales.fichero2existe == false)
			{
				// The second backup is made only from an existing first backup. On a first save
				// where GUARSEG was just created above, SEG2 is also created in the same call.
				filenamebackup = pathForDocumentsFile(VariablesGlobales.IDPARTIDA.ToString() + "GUARSEG");
				if (System.IO.File.Exists(filenamebackup))
				{
					// se graba el segundo fichero de seguridad
					System.IO.File.Copy(pathForDocumentsFile(filenamebackup), pathForDocumentsFile(filenamebackup) + "2",true);
					VariablesGlobales.fichero2existe = true;
                    // After the GUARSEG copy, the remaining SEG files are copied to their SEG2
                    // names.
                    CopiaSEG1enSEG2();
				}
			}
		}

		// Unity's Destroy takes effect at the end of the frame, so removing children while
		// iterating the transform does not upset the loop.
		foreach (Transform child in VariablesGlobales._plantasenjuego.transform)
		{
			GameObject.Destroy(child.gameObject);
		}
		// Wall objects are cleared only when JOBVERSION is set. Otherwise they stay in the scene.
		if (VariablesGlobales.JOBVERSION)
		{
			foreach (Transform child in VariablesGlobales._paredesenjuego.transform)
			{
				GameObject.Destroy(child.gameObject);
			}
		}

		// The counter is recomputed as the sum of both money values before anything is written.
		VariablesGlobales.DINEROCONTADOR = VariablesGlobales.DINEROA + VariablesGlobales.DINEROB;

		// estadisticas
		stringmodificada = string.Empty;
		// The cells are written in row-major order, one value per line. For example, 2 days with 3
		// fields gives the lines [0,0], [0,1], [0,2], [1,0], [1,1], [1,2]. Changing either bound
		// changes the file layout.
		for (int j = 0; j < VariablesGlobales.diasacumuladosenestadisticas; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizestadisticas; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.estadisticas[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ESTA";
        EscribeStringTexto(ficheronivel, stringmodificada);
		// The text is kept in memory as well as on disk, under a VariablesGlobales field named
		// after the group.
		VariablesGlobales.ESTADISTICAS = stringmodificada;

		// fuegos
		stringmodificada = string.Empty;
		// All fuegosmaximos rows are written with no filter, so the line count is fixed at rows
		// times fields whatever the contents.
		for (int j = 0; j < VariablesGlobales.fuegosmaximos; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizfuegos; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.fuegos[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "FUEG";
        EscribeStringTexto(ficheronivel,stringmodificada);
		VariablesGlobales.FUEGOS = stringmodificada;

		// bolas
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.bolasdepapelmaximas; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizbolasdepapel; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.bolasdepapel[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "BOLA";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.BOLASDEPAPELES = stringmodificada;

		// displays
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.displaysmaximos; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizdisplays; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.displays[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "DISP";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.DISPLAYS = stringmodificada;

		// metro
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.lineasmetromaximas; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizmetro; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.metros[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "METR";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.METROS = stringmodificada;

		// autobuses
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.lineasbusmaximas; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizbus; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.autobuses[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "AUTO";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.AUTOBUSES = stringmodificada;

		// taxis
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.empresasdetaxismaximas; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatriztaxis; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.taxis[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "TAXI";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.TAXIS = stringmodificada;

		// incidencias
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.incidenciasmaximas; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizincidencias; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.incidencias[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "INCI";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.INCIDENCIAS = stringmodificada;

		// mensajeria
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.empresasdemensajeriamaximas; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizmensajeria; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.mensajeria[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "MENS";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.MENSAJERIA = stringmodificada;

		// pedidos
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.pedidosmaximos; j++)
		{
			for (int k = 0; k < VariablesGlobales.longitudmatrizpedidos; k++)
			{
				// The break leaves only the inner k loop. The j loop goes on, so a row whose first
				// value is -1 adds nothing, but any later row whose first value isn't -1 is still
				// written.
				if (VariablesGlobales.pedidos[j, 0] == -1) { break; }  // no hay mas pedidos
				stringmodificada = stringmodificada + VariablesGlobales.pedidos[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "PEDI";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.PEDIDOS = stringmodificada;

		// parking
		CalculaNumerodePlantasDisponibles();
		stringmodificada = string.Empty;
		for (int a = 0; a < VariablesGlobales.NumerodePlantasTotalesParking; a++)
		{
			for (int b = 0; b < VariablesGlobales.bloquesparkingporplanta; b++)
			{
				// Only slots whose first field is neither empty nor null are written, and each one
				// writes all of its fields. The number of blocks is therefore the line count
				// divided by longitudmatrizbloquesparking.
				if ((VariablesGlobales.bloquesparking[a, b, 0] != string.Empty) && (VariablesGlobales.bloquesparking[a, b, 0] != null))
				{
					for (int c = 0; c < VariablesGlobales.longitudmatrizbloquesparking; c++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.bloquesparking[a, b, c] + "\n";
					}
				}
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "BLOP";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.BLOQUESPARKING = stringmodificada;

		// plantas y escaleras
		if (VariablesGlobales.NumerodePlantasTotales > VariablesGlobales.plantasmaximas)
		{
			// parches para guardado
			VariablesGlobales.NumerodePlantasTotales = VariablesGlobales.plantasmaximas;
		}
		// The clamp above changes the global NumerodePlantasTotales itself, not just this loop, so
		// every later section and the floor and wall methods use the clamped value.
		stringmodificada = string.Empty;
		// The bound is N+1 because floor indices run from 0 to N inclusive. For example, N = 3
		// writes floors 0, 1, 2 and 3.
		for (int a = 0; a < VariablesGlobales.NumerodePlantasTotales + 1; a++)
		{
			for (int b = 0; b < VariablesGlobales.bloquesporplanta; b++)
			{
				if ((VariablesGlobales.bloques[a, b, 0] != string.Empty) && (VariablesGlobales.bloques[a, b, 0] != null))
				{
					for (int c = 0; c < VariablesGlobales.longitudmatrizbloques; c++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.bloques[a, b, c] + "\n";
					}
				}
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "BLOQ";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.BLOQUES = stringmodificada;

		stringmodificada = string.Empty;
		// Stairs use the same filter as blocks: a slot is saved only when its first field is
		// non-empty and non-null.
		for (int a = 0; a < VariablesGlobales.NumerodePlantasTotales + 1; a++)
		{
			for (int b = 0; b < VariablesGlobales.escalerasporplanta; b++)
			{
				if ((VariablesGlobales.escaleras[a, b, 0] != string.Empty) && (VariablesGlobales.escaleras[a, b, 0] != null))
				{
					for (int c = 0; c < VariablesGlobales.longitudmatrizescaleras; c++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.escaleras[a, b, c] + "\n";
					}
				}
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ESCA";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.ESCALERAS = stringmodificada;

		// empleados
		int emptotales = 0;
		stringmodificada = string.Empty;
		// Index 0 is skipped. A row counts as an employee only when fields 0, 1 and 2 are all
		// greater than zero.
		for (int j = 1; j < VariablesGlobales.empleadosmaximos; j++) // saltamos el 0
		{
			if ((VariablesGlobales.empleados[j, 0] > 0) && (VariablesGlobales.empleados[j, 1] > 0) && (VariablesGlobales.empleados[j, 2] > 0))
			{
				emptotales++;
				// Each saved employee writes fields 0 to 24 in order, so 25 lines per employee.
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 0] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 1] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 2] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 3] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 4] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 5] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 6] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 7] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 8] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 9] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 10] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 11] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 12] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 13] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 14] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 15] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 16] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 17] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 18] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 19] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 20] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 21] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 22] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 23] + "\n";
				stringmodificada = stringmodificada + VariablesGlobales.empleados[j, 24] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "EMPL";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.EMPLEADOS = stringmodificada;

		//logros
		stringmodificada = string.Empty;
		// Achievements 1 to numerodelogrostotales inclusive are written, but only column 2 of
		// each. For example, 10 achievements give 10 lines.
		for (int j = 1; j < VariablesGlobales.numerodelogrostotales + 1; j++) // saltamos el 0
		{
			stringmodificada = stringmodificada + VariablesGlobales.logros[j, 2] + "\n";
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "LOGR";
        EscribeStringTexto(ficheronivel,stringmodificada);
		VariablesGlobales.LOGROS = stringmodificada;

		// iluminación
		stringmodificada = string.Empty;
		// Floor 0 is skipped, so floors 1 to N are saved. Each floor has limiteplantas*2 slots,
		// and a slot is saved only when its first value is non-zero.
		for (int j = 1; j < VariablesGlobales.NumerodePlantasTotales + 1; j++) // se salta la planta RO
		{
			for (int k = 0; k < VariablesGlobales.limiteplantas * 2; k++)
			{
				if (VariablesGlobales.iluminacion[j, k, 0] != 0)
				{
					// The field count used here is longitudmatrizornamentacion, which the
					// ventilation, ornamentation and chairs sections also use.
					for (int l = 0; l < VariablesGlobales.longitudmatrizornamentacion; l++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.iluminacion[j, k, l] + "\n";
					}
				}
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ILUM";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.ILUMINACION = stringmodificada;

		// temperaturas
		stringmodificada = string.Empty;
		for (int j = 0; j < VariablesGlobales.termometrosmaximos; j++)
		{
			// A row whose first value is -1 is treated as empty and left out. Any other row writes
			// termometroselementosdisponibles values.
			if (VariablesGlobales.termometros[j, 0] != -1)
			{
				for (int k = 0; k < VariablesGlobales.termometroselementosdisponibles; k++)
				{
					stringmodificada = stringmodificada + VariablesGlobales.termometros[j, k] + "\n";
				}
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "TEMP";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.TEMPERATURAS = stringmodificada;

        // generadores
        stringmodificada = string.Empty;
        for (int j = 0; j < VariablesGlobales.generadoresmaximos; j++)
        {
            // Generators use the float -1f as the marker for an empty row.
            if (VariablesGlobales.generadores[j, 0] != -1f)
            {
                for (int k = 0; k < VariablesGlobales.generadoreselementosdisponibles; k++)
                {
                    stringmodificada = stringmodificada + VariablesGlobales.generadores[j, k] + "\n";
                }
            }
        }
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "GENE";
        EscribeStringTexto(ficheronivel, stringmodificada);
        VariablesGlobales.GENERADORES = stringmodificada;
		
		// ventilacion
		stringmodificada = string.Empty;
		// Ventilation follows the same layout as lighting: floors 1 to N, and slots with a
		// non-zero first value.
		for (int j = 1; j < VariablesGlobales.NumerodePlantasTotales + 1; j++) // se salta la planta RO
		{
			for (int k = 0; k < VariablesGlobales.limiteplantas * 2; k++)
			{
				if (VariablesGlobales.ventilacion[j, k, 0] != 0)
				{
					for (int l = 0; l < VariablesGlobales.longitudmatrizornamentacion; l++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.ventilacion[j, k, l] + "\n";
					}
				}
			}
		}
		ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "VENT";
		EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.VENTILACION = stringmodificada;
		
		// Ornamentación
		stringmodificada = string.Empty;
		// Ornamentation uses the same floor range and the same non-zero filter as lighting.
		for (int j = 1; j < VariablesGlobales.NumerodePlantasTotales + 1; j++) // se salta la planta RO
		{
			for (int k = 0; k < VariablesGlobales.limiteplantas * 2; k++)
			{
				if (VariablesGlobales.ornamentacion[j, k, 0] != 0)
				{
					for (int l = 0; l < VariablesGlobales.longitudmatrizornamentacion; l++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.ornamentacion[j, k, l] + "\n";
					}
				}
			}
		}
		ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "ORNA";
		EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.ORNAMENTACION = stringmodificada;
		
		// puertas de entrada
		stringmodificada = string.Empty;
		// Entrance doors are not stored per floor. This is one list of limiteplantas*2 slots, and
		// a slot is kept when its first value is non-zero.
		for (int k = 0; k < VariablesGlobales.limiteplantas * 2; k++)
		{
			if (VariablesGlobales.puertadeentrada[k, 0] != 0)
			{
				for (int l = 0; l < VariablesGlobales.puertadeentradaelementosdisponibles; l++)
				{
					stringmodificada = stringmodificada + VariablesGlobales.puertadeentrada[k, l] + "\n";
				}
			}
		}
		ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "PUERT";
		EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.PUERTASDEENTRADA = stringmodificada;

		// sillas y mesas
		stringmodificada = string.Empty;
		// Chairs and tables use the same floor range and filter as lighting, along with the
		// ornamentation field count.
		for (int j = 1; j < VariablesGlobales.NumerodePlantasTotales + 1; j++) // se salta la planta RO
		{
			for (int k = 0; k < VariablesGlobales.limiteplantas * 2; k++)
			{
				if (VariablesGlobales.sillasmesas[j, k, 0] != 0)
				{
					for (int l = 0; l < VariablesGlobales.longitudmatrizornamentacion; l++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.sillasmesas[j, k, l] + "\n";
					}
				}
			}
		}
		ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "SILLA";
		EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.SILLASMESAS = stringmodificada;

		// estanterias
		stringmodificada = string.Empty;
		// Shelving uses its own field count, longitudmatrizestanterias, with the same floor range
		// and non-zero filter.
		for (int j = 1; j < VariablesGlobales.NumerodePlantasTotales + 1; j++) // se salta la planta RO
		{
			for (int k = 0; k < VariablesGlobales.limiteplantas * 2; k++)
			{
				if (VariablesGlobales.estanterias[j, k, 0] != 0)
				{
					for (int l = 0; l < VariablesGlobales.longitudmatrizestanterias; l++)
					{
						stringmodificada = stringmodificada + VariablesGlobales.estanterias[j, k, l] + "\n";
					}
				}
			}
		}
		// The shelving file is named with the game ID alone and no suffix, which is why its backup
		// in CopiaSEG1enSEG2 is "<ID>SEG".
		ficheronivel = VariablesGlobales.IDPARTIDA.ToString();
		EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.ESTANTERIAS = stringmodificada;

		// contenidoestanterias
		stringmodificada = string.Empty;
		// Only indices 1 to estanteriasdisponiblestotales-2 are written. For example, a total of
		// 10 writes entries 1 to 8, which is 8 lines.
		for (int j = 1; j < VariablesGlobales.estanteriasdisponiblestotales - 1; j++)
		{
			stringmodificada = stringmodificada + VariablesGlobales.contenidoestanterias[j] + "\n";
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "CONT";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.CONTENIDO = stringmodificada;

        // Floors and walls are saved after the clamp on NumerodePlantasTotales, so they use the
        // same floor range as the sections above.
        GuardaTodoslosSuelos();
        GuardaTodaslasParedes();

        // guardamos todas las PlayerPrefs en un fichero
        GuardaPlayerPrefsenFicheroGUAR();

        // guardamos la configuracion en un fichero
        GuardaPlayerConfigenFicheroCONFIG();
	}
	
	
	/// <summary>
	/// Writes every floor and wall slot for floors 0 to N to the SUEL file and keeps the text in
	/// SUELOS. It resets the shared buffer first, so it can also be called on its own.
	/// </summary>
	public void GuardaTodoslosSuelos()
	{
		stringmodificada = string.Empty;
		// No slot is filtered out, so the line count is (N+1) times
		// paredessuelosporplantaNivelActual. For example, N = 2 with 50 slots per floor gives 150
		// lines.
		for (int j = 0; j < VariablesGlobales.NumerodePlantasTotales + 1; j++)
		{
			for (int k = 0; k < VariablesGlobales.paredessuelosporplantaNivelActual; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.suelos[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "SUEL";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.SUELOS = stringmodificada;
	}
	
	/// <summary>
	/// Mirrors the floor save for the wall array: all slots for floors 0 to N go to the PARE file,
	/// and the text is kept in PAREDES.
	/// </summary>
	public void GuardaTodaslasParedes()
	{
		stringmodificada = string.Empty;
		// As with floors, every slot is written. Slots on floors beyond the possibly clamped
		// NumerodePlantasTotales are left out.
		for (int j = 0; j < VariablesGlobales.NumerodePlantasTotales + 1; j++)
		{
			for (int k = 0; k < VariablesGlobales.paredessuelosporplantaNivelActual; k++)
			{
				stringmodificada = stringmodificada + VariablesGlobales.paredes[j, k] + "\n";
			}
		}
        ficheronivel = VariablesGlobales.IDPARTIDA.ToString() + "PARE";
        EscribeStringTexto(ficheronivel, stringmodificada);
		VariablesGlobales.PAREDES = stringmodificada;
	}
}
