-- TeldaLor main database (SQLite): every table and column the program's SQL uses, with the one row of each setting table.
CREATE TABLE ajustarinventario (
    fecha DATETIME,
    almacen INTEGER,
    codigo TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    concepto TEXT COLLATE NOCASE,
    costopromedio DOUBLE DEFAULT 0
);

CREATE TABLE articulos (
    codigo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    unidad TEXT COLLATE NOCASE,
    grupo TEXT COLLATE NOCASE,
    marca TEXT COLLATE NOCASE,
    clasificacion TEXT COLLATE NOCASE,
    proveedor INTEGER DEFAULT 0,
    minimo DOUBLE DEFAULT 0,
    maximo DOUBLE DEFAULT 0,
    minimo1 DOUBLE DEFAULT 0,
    minimo2 DOUBLE DEFAULT 0,
    minimo3 DOUBLE DEFAULT 0,
    minimo4 DOUBLE DEFAULT 0,
    minimo5 DOUBLE DEFAULT 0,
    existencia DOUBLE DEFAULT 0,
    existencia1 DOUBLE DEFAULT 0,
    existencia2 DOUBLE DEFAULT 0,
    existencia3 DOUBLE DEFAULT 0,
    existencia4 DOUBLE DEFAULT 0,
    existencia5 DOUBLE DEFAULT 0,
    costo DOUBLE DEFAULT 0,
    costototal DOUBLE DEFAULT 0,
    costopromedio DOUBLE DEFAULT 0,
    costopromedio1 DOUBLE DEFAULT 0,
    costopromedio2 DOUBLE DEFAULT 0,
    costopromedio3 DOUBLE DEFAULT 0,
    costopromedio4 DOUBLE DEFAULT 0,
    costopromedio5 DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0,
    preciomayoreo DOUBLE DEFAULT 0,
    cantidadmayoreo DOUBLE DEFAULT 0,
    piezas DOUBLE DEFAULT 0,
    preciopieza DOUBLE DEFAULT 0,
    codigocaja TEXT COLLATE NOCASE,
    cantidadcaja DOUBLE DEFAULT 0,
    peso DOUBLE DEFAULT 0,
    descuento DOUBLE DEFAULT 0,
    tipodescuento TEXT COLLATE NOCASE,
    porcentaje DOUBLE DEFAULT 0,
    gravado BIT DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    factorieps TEXT COLLATE NOCASE,
    ish BIT DEFAULT 0,
    retencioniva BIT DEFAULT 0,
    retencionisr BIT DEFAULT 0,
    cuentapredial BIT DEFAULT 0,
    claveproductosat TEXT COLLATE NOCASE,
    claveunidadsat TEXT COLLATE NOCASE,
    sininventario BIT DEFAULT 0,
    caducidad BIT DEFAULT 0,
    consumointerno BIT DEFAULT 0,
    observaciones TEXT COLLATE NOCASE,
    ultimacompra DATETIME,
    ultimomovimiento DATETIME,
    imagen BLOB
);

CREATE TABLE barra (
    codigo TEXT COLLATE NOCASE,
    orden INTEGER
);

CREATE TABLE caducidad (
    codigo TEXT COLLATE NOCASE,
    fecha DATETIME,
    cantidad DOUBLE DEFAULT 0
);

CREATE TABLE caja (
    folio INTEGER,
    serie TEXT COLLATE NOCASE,
    fecha DATETIME,
    codigo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0,
    descuento DOUBLE DEFAULT 0,
    preciolista DOUBLE DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    factorieps TEXT COLLATE NOCASE,
    factorinventario DOUBLE DEFAULT 0,
    usuario TEXT COLLATE NOCASE,
    costopromedio DOUBLE DEFAULT 0,
    costoultimo DOUBLE DEFAULT 0,
    turno INTEGER,
    caja INTEGER,
    fechasistema DATETIME,
    fechacaducidad DATETIME,
    canceladofecha DATETIME,
    canceladoturno INTEGER,
    canceladofechasistema DATETIME,
    canceladocaja INTEGER,
    documento TEXT COLLATE NOCASE,
    consumointerno BIT DEFAULT 0
);

CREATE TABLE cajabascula (
    folio INTEGER,
    serie TEXT COLLATE NOCASE,
    fecha DATETIME,
    codigo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0,
    descuento DOUBLE DEFAULT 0,
    preciolista DOUBLE DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    factorieps TEXT COLLATE NOCASE,
    factorinventario DOUBLE DEFAULT 0,
    usuario TEXT COLLATE NOCASE,
    costopromedio DOUBLE DEFAULT 0,
    costoultimo DOUBLE DEFAULT 0,
    turno INTEGER,
    caja INTEGER,
    fechasistema DATETIME,
    fechacaducidad DATETIME,
    canceladofecha DATETIME,
    canceladoturno INTEGER,
    canceladofechasistema DATETIME,
    canceladocaja INTEGER,
    documento TEXT COLLATE NOCASE,
    consumointerno BIT DEFAULT 0
);

CREATE TABLE cajacomplemento (
    folio INTEGER,
    serie TEXT COLLATE NOCASE,
    clave INTEGER,
    efectivo DOUBLE DEFAULT 0,
    formapago TEXT COLLATE NOCASE,
    total DOUBLE DEFAULT 0,
    cobrado DOUBLE DEFAULT 0,
    abono DOUBLE DEFAULT 0,
    documento TEXT COLLATE NOCASE,
    mesa TEXT COLLATE NOCASE,
    mesero INTEGER,
    personas INTEGER,
    factura TEXT COLLATE NOCASE,
    observaciones TEXT COLLATE NOCASE
);

CREATE TABLE cajacomplementobascula (
    folio INTEGER,
    serie TEXT COLLATE NOCASE,
    clave INTEGER,
    efectivo DOUBLE DEFAULT 0,
    formapago TEXT COLLATE NOCASE,
    total DOUBLE DEFAULT 0,
    cobrado DOUBLE DEFAULT 0,
    abono DOUBLE DEFAULT 0,
    documento TEXT COLLATE NOCASE,
    mesa TEXT COLLATE NOCASE,
    mesero INTEGER,
    personas INTEGER,
    factura TEXT COLLATE NOCASE,
    observaciones TEXT COLLATE NOCASE
);

CREATE TABLE clientes (
    clave INTEGER,
    nombre TEXT COLLATE NOCASE,
    nombre2 TEXT COLLATE NOCASE,
    calle TEXT COLLATE NOCASE,
    numeroexterior TEXT COLLATE NOCASE,
    numerointerior TEXT COLLATE NOCASE,
    colonia TEXT COLLATE NOCASE,
    localidad TEXT COLLATE NOCASE,
    referencia TEXT COLLATE NOCASE,
    municipio TEXT COLLATE NOCASE,
    estado TEXT COLLATE NOCASE,
    pais TEXT COLLATE NOCASE,
    cp TEXT COLLATE NOCASE,
    telefono TEXT COLLATE NOCASE,
    telefono2 TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE,
    curp TEXT COLLATE NOCASE,
    mail TEXT COLLATE NOCASE,
    web TEXT COLLATE NOCASE,
    saldo DOUBLE DEFAULT 0,
    diascredito INTEGER,
    limitecredito DOUBLE DEFAULT 0,
    ultimomovimiento DATETIME,
    autorizado1 TEXT COLLATE NOCASE,
    autorizado2 TEXT COLLATE NOCASE,
    autorizado3 TEXT COLLATE NOCASE,
    autorizado4 TEXT COLLATE NOCASE
);

CREATE TABLE cobranza (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    folio INTEGER,
    serie TEXT COLLATE NOCASE,
    clave INTEGER,
    fecha DATETIME,
    importe DOUBLE DEFAULT 0,
    caja INTEGER,
    usuario TEXT COLLATE NOCASE,
    fechasistema DATETIME,
    turno INTEGER,
    formapago TEXT COLLATE NOCASE,
    foliocfdi TEXT COLLATE NOCASE,
    comprobantep INTEGER,
    comprobantepserie TEXT COLLATE NOCASE
);

CREATE TABLE codigoproveedor (
    proveedor INTEGER,
    codigoproveedor TEXT COLLATE NOCASE,
    codigo TEXT COLLATE NOCASE
);

CREATE TABLE complementos (
    codigo TEXT COLLATE NOCASE,
    complemento TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0
);

CREATE TABLE compraarticulos (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    folio INTEGER,
    codigo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0,
    inventario INTEGER,
    gravado BIT DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    descuento DOUBLE DEFAULT 0,
    costopromedio DOUBLE DEFAULT 0,
    fechacaducidad DATETIME
);

CREATE TABLE comprainsumos (
    folio INTEGER,
    codigo TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    costopromedio DOUBLE DEFAULT 0
);

CREATE TABLE compras (
    folio INTEGER,
    fecha DATETIME,
    referencia TEXT COLLATE NOCASE,
    clave INTEGER,
    subtotalsiniva DOUBLE DEFAULT 0,
    subtotalconiva DOUBLE DEFAULT 0,
    vendedor TEXT COLLATE NOCASE,
    condicion INTEGER,
    descuento DOUBLE DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    ivadesglosado BIT DEFAULT 0,
    anticipo DOUBLE DEFAULT 0,
    abono DOUBLE DEFAULT 0,
    bonificacion DOUBLE DEFAULT 0,
    saldo DOUBLE DEFAULT 0,
    impresa BIT DEFAULT 0,
    almacen INTEGER,
    usuario TEXT COLLATE NOCASE
);

CREATE TABLE configuraciones (
    servidorsmtp TEXT COLLATE NOCASE,
    puertosmtp TEXT COLLATE NOCASE,
    usuariosmtp TEXT COLLATE NOCASE,
    passwordsmtp TEXT COLLATE NOCASE
);

CREATE TABLE consultas (
    folio INTEGER,
    fecha DATETIME,
    clave INTEGER,
    observaciones TEXT COLLATE NOCASE,
    od_esf TEXT COLLATE NOCASE,
    od_cil TEXT COLLATE NOCASE,
    od_eje TEXT COLLATE NOCASE,
    od_add TEXT COLLATE NOCASE,
    oi_esf TEXT COLLATE NOCASE,
    oi_cil TEXT COLLATE NOCASE,
    oi_eje TEXT COLLATE NOCASE,
    oi_add TEXT COLLATE NOCASE,
    observaciones1 TEXT COLLATE NOCASE,
    observaciones2 TEXT COLLATE NOCASE,
    observaciones3 TEXT COLLATE NOCASE,
    turno INTEGER,
    fechasistema DATETIME,
    usuario TEXT COLLATE NOCASE
);

CREATE TABLE cuentas (
    ruta INTEGER,
    cuenta TEXT COLLATE NOCASE,
    medidor TEXT COLLATE NOCASE,
    calle TEXT COLLATE NOCASE,
    numero TEXT COLLATE NOCASE,
    nombre1 TEXT COLLATE NOCASE,
    nombre2 TEXT COLLATE NOCASE,
    fechabaja DATETIME
);

CREATE TABLE cuentasabiertas (
    mesa TEXT COLLATE NOCASE,
    codigo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0,
    descuento DOUBLE DEFAULT 0,
    importe DOUBLE DEFAULT 0,
    iva TEXT COLLATE NOCASE,
    preciolista DOUBLE DEFAULT 0,
    fechacaducidad DATETIME,
    costopromedio DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    factorieps TEXT COLLATE NOCASE,
    factorinventario DOUBLE DEFAULT 0
);

CREATE TABLE egresos (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    caja INTEGER,
    fecha DATETIME,
    turno INTEGER,
    concepto TEXT COLLATE NOCASE,
    importe DOUBLE DEFAULT 0,
    usuario TEXT COLLATE NOCASE,
    fechasistema DATETIME
);

CREATE TABLE empresa (
    rfc TEXT COLLATE NOCASE,
    calle TEXT COLLATE NOCASE,
    numeroexterior TEXT COLLATE NOCASE,
    numerointerior TEXT COLLATE NOCASE,
    colonia TEXT COLLATE NOCASE,
    localidad TEXT COLLATE NOCASE,
    referencia TEXT COLLATE NOCASE,
    municipio TEXT COLLATE NOCASE,
    estado TEXT COLLATE NOCASE,
    pais TEXT COLLATE NOCASE,
    cp TEXT COLLATE NOCASE,
    telefono TEXT COLLATE NOCASE,
    email TEXT COLLATE NOCASE,
    regimen1 TEXT COLLATE NOCASE,
    regimen2 TEXT COLLATE NOCASE,
    regimen3 TEXT COLLATE NOCASE,
    expedicioncalle TEXT COLLATE NOCASE,
    expedicionnumeroexterior TEXT COLLATE NOCASE,
    expedicionnumerointerior TEXT COLLATE NOCASE,
    expedicioncolonia TEXT COLLATE NOCASE,
    expedicionlocalidad TEXT COLLATE NOCASE,
    expedicionreferencia TEXT COLLATE NOCASE,
    expedicionmunicipio TEXT COLLATE NOCASE,
    expedicionestado TEXT COLLATE NOCASE,
    expedicionpais TEXT COLLATE NOCASE,
    expedicioncp TEXT COLLATE NOCASE,
    iva DOUBLE DEFAULT 0,
    folioserie TEXT COLLATE NOCASE,
    folioreciente INTEGER,
    foliorecientefact INTEGER,
    notaserie TEXT COLLATE NOCASE,
    notafolioreciente INTEGER,
    recibo INTEGER,
    folioaprobacion INTEGER,
    folioanio INTEGER,
    folioinicial INTEGER,
    foliofinal INTEGER,
    certificado TEXT COLLATE NOCASE,
    llave TEXT COLLATE NOCASE,
    passwordkey TEXT COLLATE NOCASE,
    vigenciadesde DATETIME,
    vigenciahasta DATETIME,
    noantes TEXT COLLATE NOCASE,
    nodespues TEXT COLLATE NOCASE,
    serial TEXT COLLATE NOCASE,
    certificadoserie TEXT COLLATE NOCASE,
    certificadodecodificado TEXT COLLATE NOCASE,
    archivocer BLOB,
    archivokey BLOB,
    logo BLOB,
    pacpassword TEXT COLLATE NOCASE,
    cedulaprofesional TEXT COLLATE NOCASE,
    cedulaespecialidad TEXT COLLATE NOCASE,
    servicios TEXT COLLATE NOCASE
);

CREATE TABLE entradaarticulos (
    folio INTEGER,
    codigo TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    costopromedio DOUBLE DEFAULT 0,
    costo DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0
);

CREATE TABLE entradas (
    folio INTEGER,
    clave INTEGER,
    fecha DATETIME,
    concepto TEXT COLLATE NOCASE,
    total DOUBLE DEFAULT 0,
    impresa BIT DEFAULT 0,
    bloqueado BIT DEFAULT 0,
    cancelado BIT DEFAULT 0,
    usuario TEXT COLLATE NOCASE,
    fechacaptura DATETIME,
    salida INTEGER
);

CREATE TABLE facturaarticulos (
    codigo TEXT COLLATE NOCASE
);

CREATE TABLE facturasventa (
    folio TEXT COLLATE NOCASE,
    fecha DATETIME,
    clave INTEGER,
    nombre TEXT COLLATE NOCASE,
    subtotal DOUBLE DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    totaliva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    total DOUBLE DEFAULT 0,
    porcentajeretencioniva DOUBLE DEFAULT 0,
    porcentajeretencionisr DOUBLE DEFAULT 0,
    condicion INTEGER,
    formapago TEXT COLLATE NOCASE,
    cuentapago TEXT COLLATE NOCASE,
    MetodoPago TEXT COLLATE NOCASE,
    UsoCFDI TEXT COLLATE NOCASE,
    moneda TEXT COLLATE NOCASE,
    tipocambio DOUBLE,
    observaciones TEXT COLLATE NOCASE,
    observaciones2 TEXT COLLATE NOCASE,
    UUIDfactura TEXT COLLATE NOCASE,
    usuario TEXT COLLATE NOCASE,
    fechasistema DATETIME,
    impresa BIT DEFAULT 0,
    bloqueado BIT DEFAULT 0,
    cancelada BIT DEFAULT 0,
    cfdi BIT DEFAULT 0,
    facturaxml TEXT COLLATE NOCASE,
    soappac TEXT COLLATE NOCASE,
    soapcancelado TEXT COLLATE NOCASE
);

CREATE TABLE facturaventaarticulos (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    folio TEXT COLLATE NOCASE,
    codigo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0,
    descuento DOUBLE DEFAULT 0,
    gravado BIT DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    factorieps TEXT COLLATE NOCASE,
    ish DOUBLE DEFAULT 0,
    retencioniva BIT DEFAULT 0,
    retencionisr BIT DEFAULT 0,
    unidad TEXT COLLATE NOCASE,
    cuentapredial TEXT COLLATE NOCASE,
    claveproductosat TEXT COLLATE NOCASE,
    claveunidadsat TEXT COLLATE NOCASE
);

CREATE TABLE folios (
    folio1 INTEGER,
    serie1 TEXT COLLATE NOCASE,
    folio2 INTEGER,
    serie2 TEXT COLLATE NOCASE,
    folio3 INTEGER,
    serie3 TEXT COLLATE NOCASE,
    folio4 INTEGER,
    serie4 TEXT COLLATE NOCASE,
    folio5 INTEGER,
    serie5 TEXT COLLATE NOCASE,
    folio6 INTEGER,
    serie6 TEXT COLLATE NOCASE,
    folio90 INTEGER,
    serie90 TEXT COLLATE NOCASE,
    folio91 INTEGER,
    serie91 TEXT COLLATE NOCASE,
    foliobascula INTEGER,
    entrada INTEGER,
    salida INTEGER
);

CREATE TABLE grupos (
    grupo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    porcentaje DOUBLE DEFAULT 0,
    claveproductosat TEXT COLLATE NOCASE,
    claveunidadsat TEXT COLLATE NOCASE
);

CREATE TABLE historialcertificados (
    certificado TEXT COLLATE NOCASE,
    llave TEXT COLLATE NOCASE,
    passwordkey TEXT COLLATE NOCASE,
    vigenciadesde DATETIME,
    vigenciahasta DATETIME,
    noantes TEXT COLLATE NOCASE,
    nodespues TEXT COLLATE NOCASE,
    serial TEXT COLLATE NOCASE,
    certificadoserie TEXT COLLATE NOCASE,
    certificadodecodificado TEXT COLLATE NOCASE,
    archivocer BLOB,
    archivokey BLOB
);

CREATE TABLE imprimearticulos (
    codigo TEXT COLLATE NOCASE
);

CREATE TABLE mesas (
    mesa TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    seccion INTEGER
);

CREATE TABLE mesasocupadas (
    mesa TEXT COLLATE NOCASE,
    mesero INTEGER,
    personas INTEGER,
    descripcion TEXT COLLATE NOCASE
);

CREATE TABLE meseros (
    mesero SMALLINT,
    nombre TEXT COLLATE NOCASE
);

CREATE TABLE movimientosarticulos (
    codigo TEXT COLLATE NOCASE
);

CREATE TABLE notascreditoventa (
    folio TEXT COLLATE NOCASE,
    fecha DATETIME,
    clave INTEGER,
    nombre TEXT COLLATE NOCASE,
    subtotal DOUBLE DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    totaliva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    total DOUBLE DEFAULT 0,
    porcentajeretencioniva DOUBLE DEFAULT 0,
    porcentajeretencionisr DOUBLE DEFAULT 0,
    condicion INTEGER,
    formapago TEXT COLLATE NOCASE,
    cuentapago TEXT COLLATE NOCASE,
    MetodoPago TEXT COLLATE NOCASE,
    UsoCFDI TEXT COLLATE NOCASE,
    moneda TEXT COLLATE NOCASE,
    tipocambio DOUBLE,
    observaciones TEXT COLLATE NOCASE,
    observaciones2 TEXT COLLATE NOCASE,
    UUIDfactura TEXT COLLATE NOCASE,
    usuario TEXT COLLATE NOCASE,
    fechasistema DATETIME,
    impresa BIT DEFAULT 0,
    bloqueado BIT DEFAULT 0,
    cancelada BIT DEFAULT 0,
    cfdi BIT DEFAULT 0,
    facturaxml TEXT COLLATE NOCASE,
    soappac TEXT COLLATE NOCASE,
    soapcancelado TEXT COLLATE NOCASE
);

CREATE TABLE notacreditoventaarticulos (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    folio TEXT COLLATE NOCASE,
    codigo TEXT COLLATE NOCASE,
    descripcion TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0,
    descuento DOUBLE DEFAULT 0,
    gravado BIT DEFAULT 0,
    iva DOUBLE DEFAULT 0,
    ieps DOUBLE DEFAULT 0,
    factorieps TEXT COLLATE NOCASE,
    ish DOUBLE DEFAULT 0,
    retencioniva BIT DEFAULT 0,
    retencionisr BIT DEFAULT 0,
    unidad TEXT COLLATE NOCASE,
    cuentapredial TEXT COLLATE NOCASE,
    claveproductosat TEXT COLLATE NOCASE,
    claveunidadsat TEXT COLLATE NOCASE
);

CREATE TABLE opciones (
    imprimirtira BIT DEFAULT 0,
    imprimirdireccion BIT DEFAULT 0,
    imprimircurp BIT DEFAULT 0,
    imprimelogo BIT DEFAULT 0,
    imprimiriva BIT DEFAULT 0,
    observaciones1 TEXT COLLATE NOCASE,
    observaciones2 TEXT COLLATE NOCASE,
    avance INTEGER,
    historial BIT DEFAULT 0,
    autorizadas TEXT COLLATE NOCASE,
    cajondinero TEXT COLLATE NOCASE,
    saltarcantidad BIT DEFAULT 0,
    turnos INTEGER,
    capturarcliente BIT DEFAULT 0,
    puertoimpresion TEXT COLLATE NOCASE,
    puertoimpresionfactura TEXT COLLATE NOCASE,
    ivaincluido BIT DEFAULT 0,
    ventasinexistencia BIT DEFAULT 0,
    concentrarporarticulo BIT DEFAULT 0,
    facturacbb BIT DEFAULT 0,
    impresora1 TEXT COLLATE NOCASE,
    fuente1 TEXT COLLATE NOCASE,
    impresora2 TEXT COLLATE NOCASE,
    fuente2 TEXT COLLATE NOCASE,
    impresora3 TEXT COLLATE NOCASE,
    fuente3 TEXT COLLATE NOCASE,
    impresora4 TEXT COLLATE NOCASE,
    fuente4 TEXT COLLATE NOCASE,
    impresora5 TEXT COLLATE NOCASE,
    fuente5 TEXT COLLATE NOCASE,
    impresora6 TEXT COLLATE NOCASE,
    fuente6 TEXT COLLATE NOCASE,
    impresora90 TEXT COLLATE NOCASE,
    fuente90 TEXT COLLATE NOCASE,
    impresora91 TEXT COLLATE NOCASE,
    fuente91 TEXT COLLATE NOCASE
);

CREATE TABLE pagos (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    folio INTEGER,
    clave INTEGER,
    fecha DATETIME,
    turno INTEGER,
    caja INTEGER,
    importe DOUBLE DEFAULT 0,
    formapago TEXT COLLATE NOCASE
);

CREATE TABLE pagoscfdi (
    folio TEXT COLLATE NOCASE,
    fecha DATETIME,
    clave INTEGER,
    monto DOUBLE DEFAULT 0,
    factura TEXT COLLATE NOCASE,
    numparcialidad INTEGER,
    fechapago DATETIME,
    formapago TEXT COLLATE NOCASE,
    usuario TEXT COLLATE NOCASE,
    fechasistema DATETIME,
    impresa BIT DEFAULT 0,
    bloqueado BIT DEFAULT 0,
    cancelada BIT DEFAULT 0,
    cfdi BIT DEFAULT 0,
    facturaxml TEXT COLLATE NOCASE,
    soappac TEXT COLLATE NOCASE,
    soapcancelado TEXT COLLATE NOCASE
);

CREATE TABLE pagosdocumentorelacionado (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    folio TEXT COLLATE NOCASE,
    foliodr TEXT COLLATE NOCASE,
    iddocumento TEXT COLLATE NOCASE,
    numparcialidad INTEGER,
    importe DOUBLE DEFAULT 0,
    impsaldoant DOUBLE DEFAULT 0,
    metododepagodr TEXT COLLATE NOCASE,
    monedadr TEXT COLLATE NOCASE,
    tipocambiodr DOUBLE
);

CREATE TABLE propietario (
    propietario TEXT COLLATE NOCASE,
    empresa TEXT COLLATE NOCASE,
    giro TEXT COLLATE NOCASE,
    version TEXT COLLATE NOCASE,
    clave TEXT COLLATE NOCASE,
    serie1 TEXT COLLATE NOCASE,
    serie2 TEXT COLLATE NOCASE,
    serie3 TEXT COLLATE NOCASE,
    serie4 TEXT COLLATE NOCASE,
    fecha1 DATETIME,
    fecha2 DATETIME
);

CREATE TABLE proveedores (
    clave INTEGER,
    nombre TEXT COLLATE NOCASE,
    nombre2 TEXT COLLATE NOCASE,
    direccion TEXT COLLATE NOCASE,
    direccion2 TEXT COLLATE NOCASE,
    ciudad TEXT COLLATE NOCASE,
    estado TEXT COLLATE NOCASE,
    cp TEXT COLLATE NOCASE,
    telefono TEXT COLLATE NOCASE,
    telefono2 TEXT COLLATE NOCASE,
    rfc TEXT COLLATE NOCASE,
    curp TEXT COLLATE NOCASE,
    mail TEXT COLLATE NOCASE,
    web TEXT COLLATE NOCASE,
    diascredito INTEGER,
    limitecredito DOUBLE DEFAULT 0,
    ultimomovimiento DATETIME
);

CREATE TABLE resumenturno (
    caja INTEGER,
    fecha DATETIME,
    turno INTEGER,
    usuario TEXT COLLATE NOCASE,
    fechasistemainicio DATETIME,
    cajainicial DOUBLE DEFAULT 0,
    ventas DOUBLE DEFAULT 0,
    egresos DOUBLE DEFAULT 0,
    cajafinal DOUBLE DEFAULT 0,
    fechasistemafin DATETIME,
    cerrado BIT DEFAULT 0
);

CREATE TABLE resurtir (
    codigo TEXT COLLATE NOCASE
);

CREATE TABLE rutas (
    ruta INTEGER,
    nombre TEXT COLLATE NOCASE
);

CREATE TABLE salidaarticulos (
    folio INTEGER,
    codigo TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    costopromedio DOUBLE DEFAULT 0,
    costo DOUBLE DEFAULT 0,
    precio DOUBLE DEFAULT 0
);

CREATE TABLE salidas (
    folio INTEGER,
    clave INTEGER,
    fecha DATETIME,
    concepto TEXT COLLATE NOCASE,
    total DOUBLE DEFAULT 0,
    impresa BIT DEFAULT 0,
    bloqueado BIT DEFAULT 0,
    cancelado BIT DEFAULT 0
);

CREATE TABLE traspasos (
    almacen1 INTEGER,
    almacen2 INTEGER,
    fecha DATETIME,
    codigo TEXT COLLATE NOCASE,
    cantidad DOUBLE DEFAULT 0,
    usuario TEXT COLLATE NOCASE,
    fechasistema DATETIME
);

CREATE TABLE turno (
    fecha1 DATETIME,
    turno1 INTEGER,
    fecha2 DATETIME,
    turno2 INTEGER,
    fecha3 DATETIME,
    turno3 INTEGER,
    fecha4 DATETIME,
    turno4 INTEGER,
    fecha5 DATETIME,
    turno5 INTEGER,
    fecha6 DATETIME,
    turno6 INTEGER,
    fecha90 DATETIME,
    turno90 INTEGER,
    fecha91 DATETIME,
    turno91 INTEGER
);

CREATE TABLE usuarios (
    usuario TEXT COLLATE NOCASE,
    clave TEXT COLLATE NOCASE,
    caja INTEGER,
    tipousuario TEXT COLLATE NOCASE
);

INSERT INTO configuraciones (servidorsmtp, puertosmtp, usuariosmtp, passwordsmtp) VALUES ('', '', '', '');

INSERT INTO empresa (rfc, calle, numeroexterior, numerointerior, colonia, localidad, referencia, municipio, estado, pais, cp, telefono, email, regimen1, regimen2, regimen3,
    expedicioncalle, expedicionnumeroexterior, expedicionnumerointerior, expedicioncolonia, expedicionlocalidad, expedicionreferencia, expedicionmunicipio, expedicionestado, expedicionpais, expedicioncp,
    iva, folioserie, folioreciente, foliorecientefact, notaserie, notafolioreciente, recibo,
    certificado, llave, passwordkey, noantes, nodespues, serial, certificadoserie, certificadodecodificado, pacpassword, cedulaprofesional, cedulaespecialidad, servicios)
VALUES ('', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '',
    '', '', '', '', '', '', '', '', '', '',
    16, '', 0, 0, '', 0, 0,
    '', '', '', '', '', '', '', '', '', '', '', '');

INSERT INTO folios (folio1, serie1, folio2, serie2, folio3, serie3, folio4, serie4, folio5, serie5, folio6, serie6, folio90, serie90, folio91, serie91, foliobascula, entrada, salida)
VALUES (0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, 0, 0);

INSERT INTO opciones (imprimirtira, imprimirdireccion, imprimircurp, imprimelogo, imprimiriva, observaciones1, observaciones2, avance, historial, autorizadas, cajondinero,
    saltarcantidad, turnos, capturarcliente, puertoimpresion, puertoimpresionfactura, ivaincluido, ventasinexistencia, concentrarporarticulo, facturacbb,
    impresora1, fuente1, impresora2, fuente2, impresora3, fuente3, impresora4, fuente4, impresora5, fuente5, impresora6, fuente6, impresora90, fuente90, impresora91, fuente91)
VALUES (0, 0, 0, 0, 0, '', '', 0, 0, '1', '',
    0, 1, 0, '', '', 0, 0, 0, 0,
    '', 'Default', '', 'Default', '', 'Default', '', 'Default', '', 'Default', '', 'Default', '', 'Default', '', 'Default');

INSERT INTO propietario (propietario, empresa, giro, version, clave, serie1, serie2, serie3, serie4, fecha1, fecha2)
VALUES ('', '', '', '', '', '', '', '', '', NULL, NULL);

INSERT INTO turno (fecha1, turno1, fecha2, turno2, fecha3, turno3, fecha4, turno4, fecha5, turno5, fecha6, turno6, fecha90, turno90, fecha91, turno91)
VALUES (NULL, 1, NULL, 1, NULL, 1, NULL, 1, NULL, 1, NULL, 1, NULL, 1, NULL, 1);
