document.addEventListener('DOMContentLoaded', () => {
    const list = document.querySelector('#HighFormworkHomeWidget ul');
    const connection = new signalR.HubConnectionBuilder().withUrl('/signalr-hubs/high-formwork').build();
    connection.on('RecordChanged', record => {
        const item = document.createElement('li');
        item.textContent = [record.recordTime, record.deviceNo, record.content, record.isClosed ? record.closerName : ''].join(' ');
        list.prepend(item);
    });
    connection.start();
});
