/*
 * Holds the app's user-facing Spanish text as public static string fields, grouped into titles,
 * setup steps, form labels, error messages, language names and augmented-reality instructions.
 * Many values carry HTML entities and br or span tags, so they suit a display that interprets HTML
 * markup. The fields are not readonly, so any code can reassign one and every later read sees the
 * new text.
 */
using UnityEngine;

namespace SOLTEBEX {
/// <summary>
/// Inside SOLTEBEX this class hides UnityEngine.Resources, so Resources.Load there needs the full
/// UnityEngine prefix.
/// </summary>
public class Resources {

	// strings
	
	public static string titulo_1 = "Disfruta de tu imaginaci&oacute;n con&nbsp:";
	public static string titulo_2 = "Push my Pixel";
	public static string titulo_3 = "Aprende como se crean nuestros juguetes:";
	/// <summary>
	/// Each step puts a heading before a br and wraps the description in a span, with further br
	/// tags splitting it into lines.
	/// </summary>
	public static string step_1 = "Paso 1:<br><span>Escogemos el peque&ntilde;o PIXEL<br>que ser&aacute; nuestro juguete</span>";	
	public static string step_2 = "Paso 2:<br><span>Enviamos el PIXEL a China<br>para ser&nbsp;creado</span>";
	public static string step_3 = "Paso 3:<br><span>&iexcl;F&iacute;jate obra de arte!<br>Ya lo estamos realizando</span>";
	public static string step_4 = "Paso 4:<br><span>Revisamos que est&eacute; todo<br>correcto y comenzamos<br>a montarlo</span>";
	
	/// <summary>
	/// Labels for the sign-up form; lbl_condiciones_1 and lbl_condiciones_2 use br tags to spread
	/// their text over several lines.
	/// </summary>
	public static string lbl_mail = "Correo electr&oacute;nico";
	public static string lbl_comenzar = "Comenzar";
	public static string lbl_edad = "Confirmo mi edad";
	public static string lbl_condiciones_1 = "He le&iacute;do y acepto<br>las condiciones de uso de los datos<br>personales y las condiciones<br>de uso de 'PushMyPixel'.";
	public static string lbl_condiciones_2 = "Acepto registrarme para<br>seguir recibiendo informaci&oacute;n<br>de mi oferta.";
	public static string lbl_newsletter = "He le&iacute;do y acepto";
	public static string lbl_idioma = "Idioma";
	
	/// <summary>
	/// The age message names 16 as the minimum age, but it is only text and nothing in this class
	/// checks an age.
	/// </summary>
	public static string err_nomail = "Lo sentimos, no se ha introducido ninguna dirección de correo electr&oacute;nico.";
	public static string err_mailchars = "Por favor, introduzca una dirección de e-mail válida";
	public static string err_legal = "Para continuar debe aceptar nuestras condiciones de uso.";
	public static string err_edad = "Lo sentimos, pero esta aplicación requiere que sean mayores de 16 años.";
	public static string err_idioma = "Por favor, seleccione un idioma.";
	public static string err_emailinv = "';--have i been pwned?' Su email ha sido dado de baja de nuestro sistema por comportamiento inapropiado.";
	
	/// <summary>
	/// The names of the two language choices are written with literal accented characters rather
	/// than entities.
	/// </summary>
	public static string idioma_es = "Español";
	public static string idioma_pt = "Português";
	
	public static string lbl_comenzar_RA = "Realidad<br>aumentada";
	
	public static string msj_1 = "Por favor, imprima la imagen de muestra y col&oacute;quela sobre una superficie plana y en buenas condiciones de iluminaci&oacute;n, su iPad o iPhone deber&aacute;n encuadrar la imagen en el centro de la pantalla.";
	public static string msj_2 = "Si detecta la imagen podr&aacute; interactuar con el juego, su PixPet favorito en 3D volver&aacute; a la vida y podr&aacute;s explorar la caja virtual para ver todos los contenidos exclusivos que hemos preparado, tanto el PixPet escogido como la caja virtual se aparecer&aacute;n en 3D sobre la imagen. &iexcl;Mu&eacute;vete alrededor de la imagen y disfruta de las novedades!";
	/// <summary>
	/// Three literals are joined with + and no separator is added, so the first two pieces end with
	/// a space where the sentence continues.
	/// </summary>
	public static string msj_2_alt = "Si utiliza un dispositivo Android debe asegurarse que la conexi&oacute;n WiFi esté habilitada ya que ahora el reconocimiento se produce en la nube. En " +
		"caso de no haberlo hecho vuelva al menú anterior y pulse el botón Reconectar RA. Una vez activada la conexi&oacute;n WiFi vuelva a pulsar el botón " +
		"Realidad Aumentada para cargar la aplicaci&oacute;n.";
	/// <summary>
	/// The 15-second wait in this message is text only, and no timer in this class uses it.
	/// </summary>
	public static string msj_3 = "Mientras se lee la imagen se mostrará un Loading en la parte superior central de la pantalla, si transcurren más de 15 segundos y no se produce ninguna respuesta pulse sobre el botón Volver para ser redireccionado a la página cuatro, una vez en este punto vuelva a repetir la experiencia desde el principio.";
	
	public static string msj_volver = "Una vez finalizada la acci&oacute;n pulse el botón empezar de nuevo ara volver a la pantalla inicial.";

}
}
